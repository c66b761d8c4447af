/*
 * Drives a pop-up that, when Time_Controller reports a win, shows a present sprite and text,
 * grants 25 shells and saves; otherwise it hides itself and its parent. Start schedules this setup
 * once, and Delayed_Start_ROUTINE runs it a moment later. Delayed_Start then applies
 * language-specific fonts and text sizing. Clicked_Close_Window hides the window and, if a
 * game-over screen is pending, opens and initialises it before refreshing the shell count.
 * Show_Present_And_Review_Game opens the same present layout on demand.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
public class Message_Before_Start_Script : MonoBehaviour
{
	public Text txt2;

	public Text txtBtn;

	public int randomiser;

	public SpriteRenderer sr;

	public Sprite goomba_2;

	public Sprite shell;

	public Text shells_reward_num;

	private bool initialised;

	private int num_of_bought_guns;

	private int num_of_bought_cannon;

	private void Start()
	{
		if (!initialised)
		{
			initialised = true;
			StartCoroutine(Delayed_Start_ROUTINE());
		}
	}

	public IEnumerator Delayed_Start_ROUTINE()
	{
		// WaitForSeconds uses scaled time, so the setup runs only once the game clock advances
		// 0.01 s.
		yield return new WaitForSeconds(0.01f);
		Delayed_Start();
	}

	public void Delayed_Start()
	{
		// This grandparent holds the shells display. It is hidden first and shown again only on a
		// win.
		shells_reward_num.transform.parent.parent.gameObject.SetActive(false);
		// This testing flag forces the win branch, so the present window appears every time.
		if (GameInfoController.control.always_show_various_windows_for_translation_testing)
		{
			Time_Controller.control.won_something = true;
		}
		// The win flag is consumed: it is cleared and the save written in the same branch, so the
		// 25 shells are granted once per win.
		if (Time_Controller.control.won_something)
		{
			sr.sprite = goomba_2;
			txt2.text = GameInfoController.TranslateWord(GameInfoController.Word.new_present);
			txt2.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.73f, 2.6399f);
			txt2.GetComponent<RectTransform>().sizeDelta = new Vector2(689.99f, 158.13f);
			txt2.resizeTextMaxSize = 200;
			shells_reward_num.text = "+25";
			shells_reward_num.transform.parent.parent.gameObject.SetActive(true);
			gameObject.transform.parent.gameObject.SetActive(true);
			txtBtn.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);
			GameInfoController.control.playerShells += 25;
			Time_Controller.control.won_something = false;
			GameInfoController.control.Save();
		}
		else
		{
			// Without a win, both the window and its parent are hidden. The language styling below
			// still runs on the inactive objects.
			gameObject.transform.parent.gameObject.SetActive(false);
			gameObject.SetActive(false);
		}
		// Languages without a branch here keep the fonts and sizes set in the scene, apart from
		// the win-branch changes above.
		if (GameInfoController.language == GameInfoController.Language.Arabic)
		{
			txt2.font = GameInfoController.control.special_arabic_font;
			txt2.horizontalOverflow = HorizontalWrapMode.Overflow;
			txtBtn.font = GameInfoController.control.special_arabic_font;
			txtBtn.horizontalOverflow = HorizontalWrapMode.Overflow;
			txtBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -0.14f);
			txtBtn.GetComponent<RectTransform>().sizeDelta = new Vector2(600f, 183.89f);
		}
		else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd)
		{
			// Simplified and traditional Chinese share one layout. Japanese and Korean use the
			// same font with their own sizes and positions.
			txt2.font = GameInfoController.control.chinese_font;
			txt2.fontSize = 132;
			txt2.verticalOverflow = VerticalWrapMode.Overflow;
			txtBtn.font = GameInfoController.control.chinese_font;
			txtBtn.verticalOverflow = VerticalWrapMode.Overflow;
			txtBtn.fontSize = 149;
			txtBtn.lineSpacing = 0.93f;
		}
		else if (GameInfoController.language == GameInfoController.Language.Japanese)
		{
			txt2.font = GameInfoController.control.chinese_font;
			txt2.fontSize = 84;
			txt2.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.78f, 2.6399f);
			txt2.GetComponent<RectTransform>().sizeDelta = new Vector2(689.99f, 158.13f);
			txt2.verticalOverflow = VerticalWrapMode.Overflow;
			txtBtn.font = GameInfoController.control.chinese_font;
			txtBtn.verticalOverflow = VerticalWrapMode.Overflow;
			txtBtn.fontSize = 149;
			txtBtn.lineSpacing = 0.93f;
		}
		else if (GameInfoController.language == GameInfoController.Language.Korean)
		{
			txt2.font = GameInfoController.control.chinese_font;
			txt2.fontSize = 142;
			txt2.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.49f, 2.95f);
			txt2.GetComponent<RectTransform>().sizeDelta = new Vector2(742.67f, 192.69f);
			txt2.verticalOverflow = VerticalWrapMode.Overflow;
			txtBtn.font = GameInfoController.control.chinese_font;
			txtBtn.verticalOverflow = VerticalWrapMode.Overflow;
			txtBtn.fontSize = 149;
			txtBtn.lineSpacing = 0.93f;
		}
		else if (GameInfoController.language == GameInfoController.Language.Thai)
		{
			txt2.font = GameInfoController.control.thai_font;
			txtBtn.font = GameInfoController.control.thai_font;
			txtBtn.lineSpacing = 0.93f;
		}
	}

	/// <summary>
	/// Counts the true entries in boughtGun and boughtCannon into the two fields. Both are reset to
	/// 0 first, so repeated calls don't accumulate.
	/// </summary>
	private void Check_How_Many_Guns_And_Cannons_Currently_Bought()
	{
		num_of_bought_guns = 0;
		num_of_bought_cannon = 0;
		for (int i = 0; i < GameInfoController.control.boughtGun.Count; i++)
		{
			if (GameInfoController.control.boughtGun[i])
			{
				num_of_bought_guns++;
			}
		}
		for (int j = 0; j < GameInfoController.control.boughtCannon.Count; j++)
		{
			if (GameInfoController.control.boughtCannon[j])
			{
				num_of_bought_cannon++;
			}
		}
	}

	public void Clicked_Close_Window()
	{
		gameObject.SetActive(false);
		// When a message was queued ahead of game over, closing it enables and initialises the
		// game-over window, stops the camera follow and clears the flag, so this happens once.
		if (GameInfoController.control.need_to_show_message_before_game_over)
		{
			GameInfoController.control.GUIScriptRef.gameOverWindow.SetActive(true);
			GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().enabled = true;
			GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().Init();
			GameInfoController.control.cameraFollowRef.enabled = false;
			GameInfoController.control.need_to_show_message_before_game_over = false;
		}
		AudioController.control.clickMenuSound();
		// Refreshes the displayed shell total, which the present may have just increased.
		GameInfoController.control.gameOverScriptRef.Update_Shells();
	}

	/// <summary>
	/// Shows the present window and adds its 25 shells.
	/// </summary>
	public void Show_Present_And_Review_Game()
	{
		sr.sprite = goomba_2;
		txt2.text = GameInfoController.TranslateWord(GameInfoController.Word.new_present);
		shells_reward_num.transform.parent.parent.gameObject.SetActive(true);
		shells_reward_num.text = "+25";
		txtBtn.text = GameInfoController.TranslateWord(GameInfoController.Word.okay);
		txt2.GetComponent<RectTransform>().anchoredPosition = new Vector2(1.73f, 2.6399f);
		txt2.GetComponent<RectTransform>().sizeDelta = new Vector2(689.99f, 158.13f);
		txt2.resizeTextMaxSize = 200;
		GameInfoController.control.playerShells += 25;
		txt2.gameObject.SetActive(true);
		gameObject.transform.parent.gameObject.SetActive(true);
		gameObject.SetActive(true);
		GameInfoController.control.Save();
	}
}
