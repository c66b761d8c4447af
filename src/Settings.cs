/*
 * Runs the in-game settings panel. It fills the panel's labels from the shared GameInfoController
 * translation table, and it swaps fonts, line spacing and layout for each script family. It also
 * handles the panel's buttons. Start hides the language and credits sub-panels and runs SetWords
 * once, and StartOnOpen resets the view each time the panel opens. WhichLanguage writes the global
 * language, re-runs SetWords here and in the distance box and game-over windows, then saves. The
 * music and login buttons change flags on GameInfoController.control and save them through its
 * Save. Give-up ends the run, and credits opens its own window.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;


public class Settings : MonoBehaviour {

	public Image settings_btn_img;
	/// <summary>
	/// The main page and the language page are shown one at a time. Each method here that activates
	/// one of them also deactivates the other.
	/// </summary>
	public GameObject mainsettings;
	public GameObject languagesettings;
    /// <summary>
    /// Hidden in Start, then activated, enabled and re-initialised by Clicked_Credits each time the
    /// credits button is pressed.
    /// </summary>
    public Credits_Window credits_script_ref;


    /// <summary>
    /// SetWords rewrites these labels whenever the language or a toggle changes. creditsTXT gets a
    /// version string instead of a translated word.
    /// </summary>
    public Text settings;
	public Text language;
	public Text languageBtnTxt;
	public Text resumeGameBtnTXT;
    public Text creditsTXT;
    public Text logintxt;
    public Text credits_btn_txt;
    public Text musicofftxt;


    public Text give_up_txt;

    /// <summary>
    /// This label's text is shaped once in Start and is set the same way whatever language is
    /// selected.
    /// </summary>
    public Text arabicLanguageTXTtoFix;

    /// <summary>
    /// StartOnOpen hides this button together with give_up_txt while the game-over window is
    /// active.
    /// </summary>
    public Button give_up_btn;


    /// <summary>
    /// The component disables itself at once, so the panel is driven only through its public button
    /// methods.
    /// </summary>
    private void Start() {
        enabled = false;
        // Start hides both sub-panels, which leaves only the main page's own active state as set
        // in the scene.
        languagesettings.SetActive(false);
        credits_script_ref.gameObject.SetActive(false);

        float n = (3.7f * Screen.width) / Screen.height;

        // ArabicFixer.Fix reshapes the literal so that a Unity Text, which does not join Arabic
        // letters by itself, draws it connected.
        arabicLanguageTXTtoFix.text = ArabicFixer.Fix ("الرصاص");

        SetWords();
    } // start

	/// <summary>
	/// Reads the current GameInfoController.language and rewrites the labels. It then restyles them
	/// in one of four branches: Arabic, the Chinese/Korean/Japanese group, Thai, or Latin for every
	/// other value. Each branch only sets values, and nothing here restores sizes, positions,
	/// spacing or font sizes set by another branch. For example, after Korean sets size 66, a later
	/// switch to English keeps 66.
	/// </summary>
	public void SetWords() {
		settings.text = GameInfoController.TranslateWord (GameInfoController.Word.Settings);
		language.text = GameInfoController.TranslateWord (GameInfoController.Word.Language);
		languageBtnTxt.text = GameInfoController.TranslateWord(GameInfoController.Word.Language);

        give_up_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.give_up_game);

        // The login label names the action a click will take: login while signed out, logout while
        // signed in.
        if (GameInfoController.control.Logged_In == false)
        {
            logintxt.text = GameInfoController.TranslateWord(GameInfoController.Word.login);
        }
        else
        {
            logintxt.text = GameInfoController.TranslateWord(GameInfoController.Word.logout);
        }

        // The music label also names the action: Disable_Music while music plays, Enable_Music
        // while it is off.
        if (GameInfoController.control.music_activated == true)
        {
            musicofftxt.text = GameInfoController.TranslateWord(GameInfoController.Word.Disable_Music);
        }
        else
        {
            musicofftxt.text = GameInfoController.TranslateWord(GameInfoController.Word.Enable_Music);
        }

		resumeGameBtnTXT.text = GameInfoController.TranslateWord(GameInfoController.Word.resume_game);

        credits_btn_txt.text = GameInfoController.TranslateWord(GameInfoController.Word.credits);

        // The version comes from GameInfoController.control.game_version and is appended after the
        // "v".
        creditsTXT.text = "JalroVik 2016 © v" + GameInfoController.control.game_version;


		// All eight translated labels get the Arabic font. creditsTXT is not touched here. The
		// title is resized and six button labels move to fixed anchored positions.
		if (GameInfoController.language == GameInfoController.Language.Arabic) {
            

            settings.font = GameInfoController.control.special_arabic_font;
			language.font = GameInfoController.control.special_arabic_font;
			languageBtnTxt.font = GameInfoController.control.special_arabic_font;
			resumeGameBtnTXT.font = GameInfoController.control.special_arabic_font;
            logintxt.font = GameInfoController.control.special_arabic_font;
            credits_btn_txt.font = GameInfoController.control.special_arabic_font;
            musicofftxt.font = GameInfoController.control.special_arabic_font;
            give_up_txt.font = GameInfoController.control.special_arabic_font;

            settings.GetComponent<RectTransform>().sizeDelta = new Vector2(727f, 112.83f);
            settings.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 4.74f);

            credits_btn_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(3.98f, -0.12f);
            resumeGameBtnTXT.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.99f, -3.06f);
            give_up_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(3.97f, -3.03f);

            musicofftxt.GetComponent<RectTransform>().anchoredPosition = new Vector2(3.98f, 2.78f);
            languageBtnTxt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.97f, 2.71f);
            logintxt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-3.04f, -0.1f);
		}	
        else if (
            GameInfoController.language == GameInfoController.Language.Chinese_Sim ||
            GameInfoController.language == GameInfoController.Language.Chinese_Trd || 
            GameInfoController.language == GameInfoController.Language.Korean ||
            GameInfoController.language == GameInfoController.Language.Japanese) {

            // Chinese simplified, Chinese traditional, Korean and Japanese share one font. Seven
            // labels get 0.82 line spacing, and the language title keeps its default spacing.
            settings.font = GameInfoController.control.chinese_font;
            language.font = GameInfoController.control.chinese_font;
            languageBtnTxt.font = GameInfoController.control.chinese_font;
            resumeGameBtnTXT.font = GameInfoController.control.chinese_font;
            logintxt.font = GameInfoController.control.chinese_font;
            credits_btn_txt.font = GameInfoController.control.chinese_font;
            musicofftxt.font = GameInfoController.control.chinese_font;
            give_up_txt.font = GameInfoController.control.chinese_font;

            settings.lineSpacing = 0.82f;
            credits_btn_txt.lineSpacing = 0.82f;
            resumeGameBtnTXT.lineSpacing = 0.82f;
            give_up_txt.lineSpacing = 0.82f;
            musicofftxt.lineSpacing = 0.82f;
            languageBtnTxt.lineSpacing = 0.82f;
            logintxt.lineSpacing = 0.82f;

            // Japanese moves and resizes the resume and login labels. It also lets their text run
            // past the rect vertically instead of clipping it.
            if (GameInfoController.language == GameInfoController.Language.Japanese) {
                resumeGameBtnTXT.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.85f, -2.94f);
                resumeGameBtnTXT.GetComponent<RectTransform>().sizeDelta = new Vector2(356.52f, 123.95f);
                resumeGameBtnTXT.verticalOverflow = VerticalWrapMode.Overflow;
                logintxt.verticalOverflow = VerticalWrapMode.Overflow;
                logintxt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.64f, -0.005f);
                logintxt.GetComponent<RectTransform>().sizeDelta = new Vector2(331.36f, 119.9f);
            }
            else if (GameInfoController.language == GameInfoController.Language.Korean) {
                // Korean keeps the shared layout but sets seven labels to font size 66. The
                // language title keeps its size.
                settings.fontSize = 66;
                credits_btn_txt.fontSize = 66;
                resumeGameBtnTXT.fontSize = 66;
                give_up_txt.fontSize = 66;
                musicofftxt.fontSize = 66;
                languageBtnTxt.fontSize = 66;
                logintxt.fontSize = 66;
            }
        }
        else if (GameInfoController.language == GameInfoController.Language.Thai) {
            // Thai has its own font and the same 0.82 spacing as the group above, plus a moved and
            // resized login label.
            settings.font = GameInfoController.control.thai_font;
            language.font = GameInfoController.control.thai_font;
            languageBtnTxt.font = GameInfoController.control.thai_font;
            resumeGameBtnTXT.font = GameInfoController.control.thai_font;
            logintxt.font = GameInfoController.control.thai_font;
            credits_btn_txt.font = GameInfoController.control.thai_font;
            musicofftxt.font = GameInfoController.control.thai_font;
            give_up_txt.font = GameInfoController.control.thai_font;

            settings.lineSpacing = 0.82f;
            credits_btn_txt.lineSpacing = 0.82f;
            resumeGameBtnTXT.lineSpacing = 0.82f;
            give_up_txt.lineSpacing = 0.82f;
            musicofftxt.lineSpacing = 0.82f;
            languageBtnTxt.lineSpacing = 0.82f;
            logintxt.lineSpacing = 0.82f;
            logintxt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.71f, 0.0f);
            logintxt.GetComponent<RectTransform>().sizeDelta = new Vector2(364.87f, 118.85f);
        }
        else {
            // Every language not matched above, such as English, Russian or Turkish, falls here
            // and only changes fonts.
            settings.font = GameInfoController.control.latin_font;
            language.font = GameInfoController.control.latin_font;
            languageBtnTxt.font = GameInfoController.control.latin_font;
            resumeGameBtnTXT.font = GameInfoController.control.latin_font;
            // This is the only branch that sets creditsTXT's font. Under the other branches it
            // keeps whatever font it last had.
            creditsTXT.font = GameInfoController.control.latin_font;
            logintxt.font = GameInfoController.control.latin_font;
            credits_btn_txt.font = GameInfoController.control.latin_font;
            musicofftxt.font = GameInfoController.control.latin_font;
            give_up_txt.font = GameInfoController.control.latin_font;
        }
        
	}

    /// <summary>
    /// Returns the panel to its main page each time it opens. It hides the give-up controls when
    /// the game-over window is active and closes the bow explanation window if it is showing.
    /// Nothing in this class shows the give-up controls again after they are hidden.
    /// </summary>
    public void StartOnOpen() {
        mainsettings.SetActive(true);
        languagesettings.SetActive(false);

        if (GameInfoController.control.GUIScriptRef.gameOverWindow.activeSelf == true) {
            give_up_btn.gameObject.SetActive(false);
            give_up_txt.gameObject.SetActive(false);
        }

        if (GameInfoController.control.GUIScriptRef.explain_bow_window_scr.gameObject.activeSelf == true) {
            GameInfoController.control.GUIScriptRef.explain_bow_window_scr.gameObject.SetActive(false);
        }
    }

	//go into languages
	public void ClickLanguageMenu() {
        // The click sound plays first, then the page swaps from main to languages.
        AudioController.control.clickMenuSound();
        Debug.Log ("clicked language window");
		languagesettings.SetActive (true);
		mainsettings.SetActive (false);
	}

	/// <summary>
	/// Maps the string from a language button to a Language value and logs a GameAnalytics design
	/// event. The checks are separate ifs on exact lowercase strings. For example, "cn_sim" sets
	/// Chinese_Sim, and SetWords then takes the Chinese/Korean/Japanese branch. A string that
	/// matches nothing leaves the language as it was, but everything from
	/// hasPickedDifferentLanguage onward still runs.
	/// </summary>
	public void WhichLanguage(string l) {

        AudioController.control.clickMenuSound();

        Debug.Log ("trying to change lang");

		if (l == "english") {
			GameInfoController.language = GameInfoController.Language.English;
			Debug.Log ("now english");
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:English (Manual)");
		}

		if (l == "french") {
			Debug.Log ("now french");
			GameInfoController.language = GameInfoController.Language.French;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:French (Manual)");
		}


		if (l == "german") {
			Debug.Log ("now german");
			GameInfoController.language = GameInfoController.Language.German;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:German (Manual)");
		}

        if (l == "italian") {
            Debug.Log ("now italian");
            GameInfoController.language = GameInfoController.Language.Italian;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Italian (Manual)");
        }


		if (l == "spanish") {
			Debug.Log ("now spanish");
			GameInfoController.language = GameInfoController.Language.Spanish;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Spanish (Manual)");
		}

        if (l == "portuguese") {
            Debug.Log ("now portuguese");
            GameInfoController.language = GameInfoController.Language.Portuguese;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Portuguese (Manual)");
        }

        if (l == "japanese") {
            Debug.Log ("now japanese");
            GameInfoController.language = GameInfoController.Language.Japanese;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Japanese (Manual)");
        }

        if (l == "korean") {
            Debug.Log ("now korean");
            GameInfoController.language = GameInfoController.Language.Korean;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Korean (Manual)");
        }

		if (l == "russian") {
			Debug.Log ("now russian");
			GameInfoController.language = GameInfoController.Language.Russian;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Russian (Manual)");
		}

		if (l == "arabic") {
			Debug.Log ("now arabic");
			GameInfoController.language = GameInfoController.Language.Arabic;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Arabic (Manual)");
		}

		if (l == "cn_trd") {
			Debug.Log ("now chinese traditional");
			GameInfoController.language = GameInfoController.Language.Chinese_Trd;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:ChineseTraditional (Manual)");
		}

		if (l == "cn_sim") {
			Debug.Log ("now chinese simplified");
			GameInfoController.language = GameInfoController.Language.Chinese_Sim;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:ChineseSimplified (Manual)");
		}

        if (l == "thai") {
            Debug.Log ("now thai");
            GameInfoController.language = GameInfoController.Language.Thai;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Thai (Manual)");
        }

        if (l == "indonesian") {
            Debug.Log ("now Indonesian");
            GameInfoController.language = GameInfoController.Language.Indonesian;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Indonesian (Manual)");
        }

        if (l == "turkish") {
            Debug.Log ("now turkish");
            GameInfoController.language = GameInfoController.Language.Turkish;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Language:Turkish (Manual)");
        }

        // This flag is set even when l matched no language.
        GameInfoController.control.hasPickedDifferentLanguage = true;

		//set words here
		GameInfoController.control.GUIScriptRef.SetWordsOnDistanceBox();

		// Refresh order: the distance box first, then this panel, then both game-over texts. Each
		// reads the language just set, and the save comes last.
		SetWords();

        // The game-over texts are retranslated through two separate references: the window's
        // GameOverWindowScript and gameOverScriptRef.
        GameInfoController.control.GUIScriptRef.gameOverWindow.GetComponent<GameOverWindowScript>().SetWords();
        GameInfoController.control.gameOverScriptRef.SetWords();

		// The view goes back to the main page before saving, the same as clickBackFromLanguages.
		mainsettings.SetActive (true);
		languagesettings.SetActive (false);
		GameInfoController.control.Save ();
	} // which language

	public void ChangeLanguage() {
		Debug.Log ("yes, clicked");
	}


	public void clickBackFromLanguages() {
        AudioController.control.clickMenuSound();
		languagesettings.SetActive (false);
		mainsettings.SetActive (true);
	}


    /// <summary>
    /// Toggles music_activated and saves it. Turning music off passes musicSoundSource to Destroy,
    /// and turning it on calls Set_Music. The label is set straight to the opposite action instead
    /// of through SetWords.
    /// </summary>
    public void Clicked_Music_Button()
    {

        AudioController.control.clickMenuSound();

        if (GameInfoController.control.music_activated == true)
        {

            GameInfoController.control.music_activated = false;

            Destroy(GameInfoController.control.musicSoundSource);

            musicofftxt.text = GameInfoController.TranslateWord(GameInfoController.Word.Enable_Music);
        }
        else
        {
            GameInfoController.control.music_activated = true;
            GameInfoController.control.Set_Music();

            musicofftxt.text = GameInfoController.TranslateWord(GameInfoController.Word.Disable_Music);
        }

        GameInfoController.control.Save();
    }

    /// <summary>
    /// Signing in calls Sign_In and sets Auto_Sign_In, but it does not change Logged_In here. So
    /// the label that the closing SetWords picks depends on Logged_In at the moment it runs.
    /// Signing out clears both flags here before the labels refresh.
    /// </summary>
    public void Clicked_Log_In()
    {


        if (GameInfoController.control.Logged_In == false)
        {

            AudioController.control.clickMenuSound();

            Social_Controller.control.Sign_In();

            GameInfoController.control.Auto_Sign_In = true;
            GameInfoController.control.Save();

        }
        else
        {

            AudioController.control.clickMenuSound();

            Social_Controller.control.Sign_Out();

            GameInfoController.control.Auto_Sign_In = false;

            GameInfoController.control.Logged_In = false;

            SetWords();

            GameInfoController.control.Save();
        }

        SetWords();
    } // clicked login 

    //This function is to show or hide certain debug buttons
    public void Clicked_Show_Hide_Debug_Buttons()
    {
        // Only flips allowed_to_show_debug. Unlike the music and login toggles, the flag is not
        // saved here.
        if(GameInfoController.control.allowed_to_show_debug == true)
        {
            GameInfoController.control.allowed_to_show_debug = false;
        }
        else
        {
            GameInfoController.control.allowed_to_show_debug = true;
        }
    }

    /// <summary>
    /// Calls the unit script's GAMEOVERFUNCTION and GameInfoController's GAMEOVERFUNCTION, both
    /// with false, and sets gameOver between the two calls. It then closes settings through
    /// clickSettings(false) and makes the Rigidbody2D kinematic on each live enemy named enemy_34.
    /// </summary>
    public void Clicked_Give_Up()
    {
        GameInfoController.control.unitScriptRef.GAMEOVERFUNCTION(false);


        GameInfoController.control.gameOver = true;
        GameInfoController.control.GAMEOVERFUNCTION(false);

        GameInfoController.control.GUIScriptRef.clickSettings(false);

        for (int i = 0; i < GameInfoController.control.active_enemies.Count; i++) {
            // Null entries are skipped. Unity objects that were destroyed compare equal to null,
            // so list entries for destroyed enemies are skipped too.
            if (GameInfoController.control.active_enemies[i] != null) {
                if (GameInfoController.control.active_enemies[i].name == "enemy_34") {
                    GameInfoController.control.active_enemies[i].GetComponent<Rigidbody2D>().isKinematic = true;
                }
            }
        }
    }

    public void Clicked_Credits()
    {
        // The object is activated and the script enabled before On_Every_Start, so that set-up
        // runs on every open, not only the first.
        credits_script_ref.gameObject.SetActive(true);

        credits_script_ref.enabled = true;

        credits_script_ref.On_Every_Start();

        AudioController.control.clickMenuSound();
    }
}
