/*
 * Drives a full-screen fade used around restarts and shop transitions. DoFade starts a fade-in
 * that slides the title across and raises the backdrop alpha. While the screen is covered,
 * WhatToDo runs the requested action, which starts a fade-out that reverses both. State is shared
 * through GameInfoController.control: fadedIn marks a covered screen, doingrestartfade carries a
 * restart into the reloaded scene's Start, and fade points at this instance. A hints box with a
 * random translated hint is sized for aspect and language and animated around the fades.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class FadeScript : MonoBehaviour {

	/// <summary>
	/// This is the amount _lerpTimer gains per second. At 5, a full fade takes about 0.2 s of game
	/// time, because each fade stops once the timer reaches 1.
	/// </summary>
	private float fadeSpeed = 5f;
	public Camera cameraGUI;

	public GameObject title;

	/// <summary>
	/// Holds the progress of the current fade from 0 to 1. It is shared by FadeIn and FadeOut, and
	/// each resets it to 0 when it finishes.
	/// </summary>
	float _lerpTimer;

	Image img;

	/// <summary>
	/// True while a fade chain runs; DoFade ignores calls while it is set.
	/// </summary>
	bool _currentlyFading;

	public Color fadeColor;

	public GameObject hints_box;

	public Text hint_txt;

	public RectTransform hints_panel;
	public RectTransform hints_darker_panel;
	public RectTransform hints_txt_panel;

	public Image backdrop_image;




	/// <summary>
	/// Converts 0–255 channel values to Unity's 0–1 range. For example, (255, 128, 0, 255) becomes
	/// about (1, 0.502, 0, 1).
	/// </summary>
	public static Vector4 hexColor(float r, float g, float b, float a){ 
		return new Vector4(r/255f,g/255f,b/255f,a/255f);
	}

	// Use this for initialization
	void Start () {

		// The backdrop scale rises as the aspect ratio narrows. 16:9 (about 1.78) gives 1.114,
		// 16:10 (1.6) gives 1.12, 4:3 (about 1.33) gives 1.25, and anything below 1.3 gives 1.35.
		if (Camera.main.aspect >= 1.7) {
			backdrop_image.transform.localScale = Vector3.one * 1.114f;
		} else if (Camera.main.aspect >= 1.5) {
			backdrop_image.transform.localScale = Vector3.one * 1.12f;
		} else if (Camera.main.aspect >= 1.3) {
			backdrop_image.transform.localScale = Vector3.one * 1.25f;
		} else {
			backdrop_image.transform.localScale = Vector3.one * 1.35f;
		}




		// The hint is stored on GameInfoController, so after a reload the same hint text appears
		// again.
		hint_txt.text = GameInfoController.control.remember_hint_txt;

		img = backdrop_image;

		// A restart sets this flag before reloading. The new instance shows the hints box at once,
		// with its Animator disabled so the appear clip does not replay. It also lifts the title's
		// lower anchor to match DoFade's restart layout and clears the flag so later loads start
		// normally.
		if(GameInfoController.control.doingrestartfade){
			Set_Hints_Window ();
			title.GetComponent<RectTransform>().anchorMin = new Vector2(0.0f,0.21f);
			hints_box.gameObject.SetActive(true);
			hints_box.GetComponent<Animator>().enabled = false;
			GameInfoController.control.doingrestartfade = false;
		} else {
			title.GetComponent<RectTransform>().anchorMin = new Vector2(0.0f,0.0f);
		}


		// Registers this instance as the shared fader, so callers reaching it through
		// GameInfoController use the one in the current scene.
		GameInfoController.control.fade = this;


		// On the first presentation the screen is treated as covered, so the game opens behind a
		// fade-out after 1.9 s. On later loads, fadedIn stays as the previous scene left it.
		if(GameInfoController.control.initialFadePresentationDone == false){
			_currentlyFading = true;
			GameInfoController.control.fadedIn = true;
		} else {
			_currentlyFading = false;
		}

		// When the screen is not covered, the fader is hidden in its FadeIn start pose: the title
		// sits one screen width to the left and the backdrop is transparent.
		if(!GameInfoController.control.fadedIn){
			gameObject.SetActive(false);
			
			_lerpTimer = 0.0f;
			title.transform.localPosition = new Vector2(-Screen.width,title.transform.localPosition.y);
			
			img.color = new Color(fadeColor.r, fadeColor.g, fadeColor.b, 0.0f);

		} else if (GameInfoController.control.fadedIn){
			gameObject.SetActive(true);

			_lerpTimer = 0.0f;
			img.color = new Color(fadeColor.r, fadeColor.g, fadeColor.b, 1.0f);

			if(GameInfoController.control.initialFadePresentationDone == false){
				StartCoroutine(FadeOut(1.9f));
				GameInfoController.control.initialFadePresentationDone = true;
			} else {
				// On a later covered load, such as after a restart, the fade-out waits for
				// DelayFadeOut first.
				StartCoroutine(DelayFadeOut());
			}


		}
		
	}
	
	/// <summary>
	/// Waits for four end-of-frame points, then starts a fade-out with a 1.2 s hold.
	/// </summary>
	IEnumerator DelayFadeOut(){
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		StartCoroutine(FadeOut(1.2f));
	}
	

	/// <summary>
	/// whatToDo should be one of the strings WhatToDo handles. Any other string still fades in and
	/// out but does nothing while the screen is covered. If the screen is already covered, the call
	/// only fades out, and whatToDo just sets the title anchor.
	/// </summary>
	public void DoFade(string whatToDo){
		
			if(!_currentlyFading){

			if(whatToDo == "restart"){
				title.GetComponent<RectTransform>().anchorMin = new Vector2(0.0f,0.21f);
			} else {
				title.GetComponent<RectTransform>().anchorMin = new Vector2(0.0f,0.0f);
			}

				gameObject.SetActive(true);
				_lerpTimer = 0.0f;
				
		

				if(!GameInfoController.control.fadedIn){
					title.transform.localPosition = new Vector2(-Screen.width,title.transform.localPosition.y);
					img.color = new Color(fadeColor.r, fadeColor.g, fadeColor.b, 0.0f);

					StartCoroutine(FadeIn(whatToDo));
				}
				
				else if (GameInfoController.control.fadedIn){
					img.color = new Color(fadeColor.r, fadeColor.g, fadeColor.b, 1.0f);
					_currentlyFading = true;
					StartCoroutine(FadeOut(0.0f));
				}	
			}
	
	}
	
	/// <summary>
	/// Runs while the screen is covered. Restart reloads scene 0 and sets doingrestartfade so the
	/// reloaded Start shows hints and fades out. Each shop action opens or closes its panel and
	/// then starts its own fade-out, with a shorter hold for the character shop.
	/// </summary>
	void WhatToDo(string whatToDo){
		
		if(whatToDo == "restart"){
			Application.LoadLevel(0);
			GameInfoController.control.doingrestartfade = true;
			Set_Hints_Window ();
			hints_box.gameObject.SetActive(true);

		}

		else if(whatToDo == "open_shop"){
			
			GameInfoController.control.gameOverScriptRef.Open_Shop();
			
			StartCoroutine(FadeOut(0.5f));
			
		}
		
		else if(whatToDo == "close_shop"){
			
			GameInfoController.control.shop_script_ref.Close_Shop();
			
			StartCoroutine(FadeOut(0.5f));
			
		}


		else if(whatToDo == "open_charshop"){
			
			GameInfoController.control.gameOverScriptRef.Open_CharShop();
			
			StartCoroutine(FadeOut(0.2f));
			
		}
		
		else if(whatToDo == "close_charshop"){
			
			GameInfoController.control.gameOverScriptRef.charSelectShop.GetComponent<characterShop>().Close_CharShop();

			StartCoroutine(FadeOut(0.2f));
			
		}


	
	}
	
	
	public IEnumerator FadeIn(string whatToDo){
		_currentlyFading = true;

		
		yield return new WaitForEndOfFrame();
		
		// Each pass waits for the end of a frame, advances the timer, and starts a fresh FadeIn,
		// giving one step per frame. At 60 fps the timer gains about 0.083 per step. At 0.5,
		// SmoothStep returns 0.5, which puts the title at -Screen.width/2 with alpha 0.5.
		if(_lerpTimer < 1.0f){
			
			_lerpTimer += Time.deltaTime * fadeSpeed;
			float xPosLerp = Mathf.Lerp(-Screen.width,0.0f, Mathf.SmoothStep(0.0f, 1f, _lerpTimer));
			float alphaLerp = Mathf.Lerp(0.0f,1.0f,Mathf.SmoothStep(0.0f,1.0f,_lerpTimer));
			img.color = new Color(fadeColor.r, fadeColor.g, fadeColor.b, alphaLerp);
			title.transform.localPosition = new Vector2(xPosLerp,title.transform.localPosition.y);
			
			StartCoroutine(FadeIn(whatToDo));
			
		} else if (_lerpTimer >= 1.0f){
			
			// Cleared before WhatToDo, so the fade-out that it starts keeps the guard on.
			_currentlyFading = false;

			//call the function to dispaly stuff here while faded in
			WhatToDo(whatToDo);
			
			
			// This is set after WhatToDo, so fadedIn is true while the fade-out it started runs,
			// and that fade-out clears it at the end.
			GameInfoController.control.fadedIn = true;
			
			_lerpTimer = 0.0f;
			
			
		}
	}
	
	
	/// <summary>
	/// delayIntro holds the covered screen before the first step only, since later steps pass 0.
	/// Example: at progress 0.25, SmoothStep gives 0.15625, so alpha is about 0.84 and the title
	/// sits about 0.156 of a screen width to the right.
	/// </summary>
	public IEnumerator FadeOut(float delayIntro){
		
		_currentlyFading = true;
		
		yield return new WaitForEndOfFrame();

		yield return new WaitForSeconds(delayIntro);
		
		if(_lerpTimer < 1.0f){
			
			_lerpTimer += Time.deltaTime * fadeSpeed;
			float xPosLerp = Mathf.Lerp(0f,Screen.width, Mathf.SmoothStep(0.0f, 1f, _lerpTimer));
			float alphaLerp = Mathf.Lerp(1.0f,0.0f,Mathf.SmoothStep(0.0f,1.0f,_lerpTimer));
			img.color = new Color(fadeColor.r, fadeColor.g, fadeColor.b, alphaLerp);
			title.transform.localPosition = new Vector2(xPosLerp,title.transform.localPosition.y);
			
			StartCoroutine(FadeOut(0.0f));
			// hints_close runs on every step and again at the end, restarting the disappear clip
			// from its first frame each time.
			hints_close();
			
		} else if (_lerpTimer >= 1.0f){
			
			GameInfoController.control.fadedIn = false;
			
			_lerpTimer = 0.0f;
			
			// At the end the fader hides itself and clears the guard, so DoFade accepts a new
			// fade.
			gameObject.SetActive(false);

			_currentlyFading = false;
			hints_close();
		}
	}





	public void hints_open(){
		// With int bounds, Random.Range excludes the upper bound, so randomNumber runs from 0 to 8
		// and each of the nine hints is equally likely.
		int randomNumber = UnityEngine.Random.Range(0,9);

		if (randomNumber == 0) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord (GameInfoController.Word.hint_0);
		} else if (randomNumber == 1) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord (GameInfoController.Word.hint_1);
		} else if (randomNumber == 2) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord (GameInfoController.Word.hint_2);
		} else if (randomNumber == 3) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord (GameInfoController.Word.hint_3);
		} else if (randomNumber == 4) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord (GameInfoController.Word.hint_4);
		} else if (randomNumber == 5) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord (GameInfoController.Word.hint_5);
		} else if (randomNumber == 6) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord (GameInfoController.Word.hint_6);
		} else if (randomNumber == 7) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord (GameInfoController.Word.hint_7);
		} else if (randomNumber == 8) {
			GameInfoController.control.remember_hint_txt = GameInfoController.TranslateWord (GameInfoController.Word.hint_8);
		}

		hint_txt.text = GameInfoController.control.remember_hint_txt;

		// The panels are resized first, then the appear clip restarts from time 0 at normal speed.
		Set_Hints_Window ();

		hints_box.SetActive (true);
		hints_box.GetComponent<Animator> ().enabled = true;
		hints_box.GetComponent<Animator> ().Play ("hints_appear_animation", -1, 0f);
		hints_box.GetComponent<Animator> ().speed = 1.0f;

	}

	void hints_close(){
		Set_Hints_Window ();

		hints_box.GetComponent<Animator> ().enabled = true;
		hints_box.GetComponent<Animator> ().Play ("hints_disappear_animation", -1, 0f);
		hints_box.GetComponent<Animator> ().speed = 1.0f;
	}

	/// <summary>
	/// Sizes the hint panels by the camera aspect, using the same thresholds as the backdrop
	/// scaling, then applies language overrides. The language branches form an else-if chain, so at
	/// most one applies, and unlisted languages keep the label's scene settings.
	/// </summary>
	void Set_Hints_Window(){
		if (GameInfoController.control.cameramain.aspect >= 1.7) {
			hints_panel.sizeDelta = new Vector2 (643.73f, 82.7f);
			hints_darker_panel.sizeDelta = new Vector2 (632f, 64f);
			hints_txt_panel.sizeDelta = new Vector2 (1790.86f, 109.5f);

		} else if (GameInfoController.control.cameramain.aspect >= 1.5) {
			hints_panel.sizeDelta = new Vector2 (541.54f, 82.7f);
			hints_darker_panel.sizeDelta = new Vector2 (526.7f, 64.2f);
			hints_txt_panel.sizeDelta = new Vector2 (1481.14f, 109.5f);

		} else if (GameInfoController.control.cameramain.aspect >= 1.3) {
			hints_panel.sizeDelta = new Vector2 (478.2f, 82.7f);
			hints_darker_panel.sizeDelta = new Vector2 (464.7f, 64.2f);
			hints_txt_panel.sizeDelta = new Vector2 (1289.1f, 109.5f);

		} else {
			hints_panel.sizeDelta = new Vector2 (448.2f, 82.7f);
			hints_darker_panel.sizeDelta = new Vector2 (434.2f, 64.2f);
			hints_txt_panel.sizeDelta = new Vector2 (1214.7f, 109.5f);
		}



		// LANGUAGE SPECIFIC SETTING CHANGES ------------------------------------------------------------

		if (GameInfoController.language == GameInfoController.Language.Arabic){
			hint_txt.horizontalOverflow = HorizontalWrapMode.Overflow;
			hint_txt.font = GameInfoController.control.special_arabic_font;
			hint_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.0f,-3.83f);
			hint_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1214.7f,54.68f);
			// The taller Arabic box is chosen by matching the stored hint against the current
			// translation of hint_7.
			if(GameInfoController.control.remember_hint_txt == GameInfoController.TranslateWord(GameInfoController.Word.hint_7)){
				hint_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(1214.7f,110.24f);
			}
		}

		else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim){
			hint_txt.font = GameInfoController.control.chinese_font;
			hint_txt.lineSpacing = 0.82f;
		} 

		else if (GameInfoController.language == GameInfoController.Language.Chinese_Trd){
			hint_txt.font = GameInfoController.control.chinese_font;
			hint_txt.lineSpacing = 0.82f;
			hint_txt.fontSize = 49;
		} 

		else if (GameInfoController.language == GameInfoController.Language.Japanese){
			hint_txt.font = GameInfoController.control.chinese_font;
			hint_txt.lineSpacing = 0.62f;
			hint_txt.fontSize = 41;
		} 

		else if (GameInfoController.language == GameInfoController.Language.Korean){
			hint_txt.font = GameInfoController.control.chinese_font; 
			hint_txt.lineSpacing = 0.67f;
			hint_txt.fontSize = 50;
		} 


		else if (GameInfoController.language == GameInfoController.Language.Thai){
			hint_txt.font = GameInfoController.control.thai_font;
			
			hint_txt.lineSpacing = 0.82f;
		}



	}





} // END OF SCRIPT
