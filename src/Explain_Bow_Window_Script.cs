/*
 * Shows a modal explanation window. Start pauses the game by zeroing Time.timeScale and setting
 * the shared isPaused flag, fills both labels with translated text, and then adjusts the layout
 * for languages whose scripts need it. Clicked_Ok undoes the pause using the stored game time
 * scale, hides the window, and records the player's acknowledgement before saving. Play resumes
 * only when the window is closed through Clicked_Ok.
 */
using UnityEngine;
using UnityEngine.UI;

public class Explain_Bow_Window_Script : MonoBehaviour {

	public Text hit3items_txt;

	public Text ok_txt;


	// Use this for initialization
	void Start () {
		// Start runs on the first frame the window is active. A timeScale of 0 also stops physics
		// and scaled-time waits until Clicked_Ok restores it.
		Time.timeScale = 0.0f;
		GameInfoController.control.isPaused = true;

		
		hit3items_txt.text = GameInfoController.TranslateWord( GameInfoController.Word.bow_explanation);

		
		ok_txt.text = GameInfoController.TranslateWord( GameInfoController.Word.okay);


		// LANGUAGE SPECIFIC SETTINGS -------------------------------------------
		if (GameInfoController.language == GameInfoController.Language.Arabic) {
			hit3items_txt.font = GameInfoController.control.special_arabic_font;
			hit3items_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
			hit3items_txt.lineSpacing = 1.3f;
			hit3items_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,2.03f);
			hit3items_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1073.11f,295.76f);

			ok_txt.font = GameInfoController.control.special_arabic_font;
			ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-0.19f);
			ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f,210.1f);
		}

		// The Chinese, Japanese and Korean blocks share the same font, rect sizes and vertical
		// overflow. Only the body font size differs: 117 for Korean and 88 for the others. A
		// layout change must therefore be made in every copy.
		if (GameInfoController.language == GameInfoController.Language.Chinese_Sim) {
			hit3items_txt.font = GameInfoController.control.chinese_font;
			hit3items_txt.verticalOverflow = VerticalWrapMode.Overflow;
			hit3items_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,1.63f);
			hit3items_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1073.11f,383.54f);
			hit3items_txt.fontSize = 88;

			ok_txt.font = GameInfoController.control.chinese_font;
			ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f,-0.06f);
			ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f,178.77f);
			ok_txt.fontSize = 159;
			ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
		} 

		if (GameInfoController.language == GameInfoController.Language.Chinese_Trd) {
			hit3items_txt.font = GameInfoController.control.chinese_font;
			hit3items_txt.verticalOverflow = VerticalWrapMode.Overflow;
			hit3items_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,1.63f);
			hit3items_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1073.11f,383.54f);
			hit3items_txt.fontSize = 88;

			ok_txt.font = GameInfoController.control.chinese_font;
			ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f,-0.06f);
			ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f,178.77f);
			ok_txt.fontSize = 159;
			ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
		}

		if (GameInfoController.language == GameInfoController.Language.Japanese) {
			hit3items_txt.font = GameInfoController.control.chinese_font;
			hit3items_txt.verticalOverflow = VerticalWrapMode.Overflow;
			hit3items_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,1.63f);
			hit3items_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1073.11f,383.54f);
			hit3items_txt.fontSize = 88;

			ok_txt.font = GameInfoController.control.chinese_font;
			ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f,-0.06f);
			ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f,178.77f);
			ok_txt.fontSize = 159;
			ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
		}

		if (GameInfoController.language == GameInfoController.Language.Korean) {
			hit3items_txt.font = GameInfoController.control.chinese_font;
			hit3items_txt.verticalOverflow = VerticalWrapMode.Overflow;
			hit3items_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,1.63f);
			hit3items_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1073.11f,383.54f);
			hit3items_txt.fontSize = 117;

			ok_txt.font = GameInfoController.control.chinese_font;
			ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.03f,-0.06f);
			ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f,178.77f);
			ok_txt.fontSize = 159;
			ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
		}

		// Thai swaps the font on both labels but repositions only the OK label, so the body keeps
		// its scene layout.
		if (GameInfoController.language == GameInfoController.Language.Thai) {
			hit3items_txt.font = GameInfoController.control.thai_font;

			ok_txt.font = GameInfoController.control.thai_font;
			ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.09f,-0.03f);
			ok_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(605.25f,178.77f);
		}
	}



	/// <summary>
	/// This is the OK button's handler. Time is restored from gameTimeScale rather than 1, so a
	/// game speed other than normal survives the pause.
	/// </summary>
	public void Clicked_Ok(){
		AudioController.control.clickMenuSound ();
		
		Time.timeScale = GameInfoController.control.gameTimeScale;
		GameInfoController.control.isPaused = false;
		gameObject.SetActive (false);
		
		// The flag is set before Save so the saved state includes the acknowledgement.
		GameInfoController.control.bow_arrow_explained_player_clicked_ok = true;
		GameInfoController.control.Save ();
	}




} // end of script
