using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// The in-game HUD: goodie buttons, gun and reload icons, flashes, the distance box and the
/// windows opened over the game (game over, message before game, more shells, settings).
/// </summary>
public class GUIScript : MonoBehaviour {

	public GameObject gameOverWindow;
	public GameObject message_before_game_window;
	public GameObject buy_more_shells_window;
	public Settings settingsScript;
	public Explain_Bow_Window_Script explain_bow_window_scr;
	public characterShop charShopScriptRef;
	public CameraFollow CameraFollowRef;
	public CannonScript cannonRef;

	public bool allowedToUseGoodies;

	public Image goodieIcon1;
	public Image goodieIcon2;
	public Image goodieIcon3;
	public Image goodieIcon4;
	public Text goodie1LifesTXT;
	public Text goodie4LifesTXT;
	public int goodie1Lifes;
	public int goodie3Lifes;
	public int goodie4Lifes;

	public Image reloadCircle;
	public Image gunImage;
	public Image gunImageHolder;
	public float gunReloadSpeed;

	public Text debug_text;
	public Text fpsTXT;
	public Text distance;
	public GameObject distance_panel;

	public Animator screenflashAnim;
	public Animator gun6_love_flash;
	public Animator gun13_gold_flash;
	public Animator nuke_anim;

	private GameInfoController cc;

	void Start () {
		cc = GameInfoController.control;
	}

	// Enabled by GameInfoController.Late_Start once the scene references are found.
	void Update () {
		if (cc.unit != null) {
			SetWordsOnDistanceBox ();
		}
	}

	public void SetWordsOnDistanceBox () {
		distance.text = (cc.unit.transform.position.x + cc.distanceOffsetter90000).ToString ("n0") + "m";
	}

	public void ClickedUseGoodie (int which, int slot) {
		// Filled in by the in-flight issue (goodies used from the HUD).
	}

	public void ClickRestartGame () {
		AudioController.control.clickMenuSound ();
		cc.fade.DoFade ("restart");
	}

	/// <summary>
	/// Opening pauses the game as the bow explanation does; closing restores the game's own time
	/// scale.
	/// </summary>
	public void clickSettings (bool open) {
		settingsScript.gameObject.SetActive (open);
		if (open) {
			settingsScript.StartOnOpen ();
			Time.timeScale = 0.0f;
		} else {
			Time.timeScale = cc.gameTimeScale;
		}
		cc.isPaused = open;
	}

	public void Show_Please_Log_in_Window () {
		clickSettings (true);
	}

	public IEnumerator Mute_Intro_Sounds () {
		yield return new WaitForSeconds (0.2f);
		AudioController.control.in_shop.TransitionTo (0.1f);
	}

	// Used while the automatic cash collector runs unattended.
	public IEnumerator Slow_FPS () {
		Application.targetFrameRate = 10;
		yield return null;
	}

	public IEnumerator timer_real_seconds () {
		while (true) {
			fpsTXT.text = ((int)Time.realtimeSinceStartup).ToString () + "s";
			yield return new WaitForSeconds (1f);
		}
	}
}
