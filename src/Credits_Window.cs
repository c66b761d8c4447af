using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The credits page of the settings menu.
/// </summary>
public class Credits_Window : MonoBehaviour {

	public Text credits_title_txt;

	/// <summary>
	/// Settings.Clicked_Credits activates the page and calls this on every opening, so the title
	/// follows the language chosen since the last time.
	/// </summary>
	public void On_Every_Start () {
		credits_title_txt.text = GameInfoController.TranslateWord (GameInfoController.Word.credits);

		if (GameInfoController.language == GameInfoController.Language.Arabic) {
			credits_title_txt.font = GameInfoController.control.special_arabic_font;
		} else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim ||
			GameInfoController.language == GameInfoController.Language.Chinese_Trd ||
			GameInfoController.language == GameInfoController.Language.Korean ||
			GameInfoController.language == GameInfoController.Language.Japanese) {
			credits_title_txt.font = GameInfoController.control.chinese_font;
		} else if (GameInfoController.language == GameInfoController.Language.Thai) {
			credits_title_txt.font = GameInfoController.control.thai_font;
		} else {
			credits_title_txt.font = GameInfoController.control.latin_font;
		}
	}

	// Back to the settings page the credits were opened from.
	public void Clicked_Back () {
		AudioController.control.clickMenuSound ();
		gameObject.SetActive (false);
	}
}
