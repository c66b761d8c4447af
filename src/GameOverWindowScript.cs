/*
 * Runs the game-over screen for a finished run. Init runs once and freezes a blurred screenshot of
 * the scene, hides the gameplay HUD, shows the distance reached and starts RewardsPlay.
 * RewardsPlay lists each cash reward in a stacked box, credits it to the shared GameInfoController
 * state held in cc, and folds the run into the per-run averages. One-time popups are gated by
 * saved counters and flags in cc, each followed by cc.Save: the free cash boost hint, the 25-shell
 * present, the review prompt and the 100-shell tip. The buttons lead to the shops, leaderboards,
 * achievements, a special offer, or a rewarded ad through Unity Ads with Chartboost as the other
 * path, and a finished ad grants 25 shells. Start must run before Init because it fills cc and sc,
 * which nearly every method reads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GameAnalyticsSDK;
using TMPro;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class GameOverWindowScript : MonoBehaviour
{
	/// <summary>
	/// Shared game state and save target, taken from GameInfoController.control in Start; almost
	/// every method reads or writes through it.
	/// </summary>
	GameInfoController cc;
	/// <summary>
	/// Social controller used for score upload, achievements, leaderboard and achievement screens.
	/// </summary>
	Social_Controller sc; 
	/// <summary>
	/// Set at the end of Init so the whole setup runs only once; nothing in this class sets it back
	/// to false.
	/// </summary>
	bool initialised;
	public GameObject spawnRewardBoxPoint;
	public TextMeshProUGUI distanceTXT;
	public TextMeshProUGUI totalCashTXT;
	public TextMeshProUGUI shellsTXT;
	/// <summary>
	/// Running total of the cash earned this run, built up step by step in RewardsPlay and used for
	/// the cash boost percentage, the total box and the per-run stats.
	/// </summary>
	int tmp_collected_cash;

	public Text distanceReachedTXTTranslation;
	public SpriteRenderer distance_english_txt;

	public GameObject GameOverRewardPrefab;
	/// <summary>
	/// Vertical offset of the next reward box below spawnRewardBoxPoint. It starts at -0.5, so the
	/// first box sits 0.5 units above the point, and each box adds 0.4, so the second sits 0.1
	/// below and the third 0.5 below.
	/// </summary>
	float yPosForRewardBox;
	public GameObject shop_fab;
	public Text cashEarnedTranslationTXT;
	public GameObject charSelectShop;
	/// <summary>
	/// When true, RewardsPlay adds a shells line showing temp_shell_num; that line is display only
	/// and is not added to cash.
	/// </summary>
	public bool caught_at_least_one_new_shell;
	public Animator smallstar_char_animator;
	public Animator smallstar_shop;
	public Animator smallstar_cash_boosts;

	public Animator tap_animator;
	public Image freeze_panel;

	/// <summary>
	/// Shell count for the run, shown in the shells line and appended to shells_made_on_every_run
	/// for the shell average.
	/// </summary>
	public int temp_shell_num;
	/// <summary>
	/// Camera captured in Init and Freeze_Image, then re-enabled by Open_Shop and Open_CharShop, so
	/// those two need Init to have run first.
	/// </summary>
	Camera remember_camera_ref;

	public GameObject cash_booster_ended_window;
	public Text cash_booster_ended_title_txt;
	public Text cash_booster_totalprofit_txt;
	public Text cash_booster_profit_num_txt;
	public Text cash_booster_ok_txt;
	public Image cashbooster_plusicon;
	public Sprite[] plus_icon_and_tick; // 0 - plus, 1 - tick;

	public Button ad_button;
	public Text watch_ad_txt;
	public Button specialoffer_button;
	public Text special_offer_txt;

	/// <summary>
	/// Running sums used for the per-run averages in RewardsPlay; each pairs with the average field
	/// below it and is added to across the whole list on every call.
	/// </summary>
	int tmp_all_cash_in_one;
	int average_cash_all_runs;
	int tmp_all_times_in_one;
	int average_time_took_all_runs;
	int tmp_all_shells_in_one;
	int average_shells_all_runs;

	public Text youve_collected_first_100_shells_txt;
	public Text youve_collected_first_100_shells_ok_txt;

	public Text activate_your_free_cash_boost_txt;

	public Image achiv_button_image;
	public Image leaderboards_button_image;
	public string appleId = "YOUR_TEAM_ID.com.jalrovik.sttt";
	/// <summary>
	/// Store page address handed to the rate dialog in Rate_The_Game through SetAndroidAppUrl.
	/// </summary>
	public string apdroidAppUrl = "https://play.google.com/store/apps/details?id=com.jalrovik.sttt";

	/// <summary>
	/// Records which button hit the not-logged-in path: 1 for leaderboard, 2 for achievements;
	/// stays -1 until one of them does.
	/// </summary>
	public int has_clicked_leaderboard_or_achivs_but_was_not_logged_in = -1;
	public void turnoffAnimator(){
		GetComponent<Animator>().enabled = false;
	}

	/// <summary>
	/// Fills cc and sc before anything else here can use them, and registers this instance as
	/// cc.gameOverScriptRef so Delay_Open_Window_Cash_Booster_Ended and other holders of cc can
	/// reach its fields.
	/// </summary>
	void Start () {
		cc = GameInfoController.control;
		sc = Social_Controller.control;
		cc.gameOverScriptRef = this;
		// Cleared so Open_Shop and Open_CharShop always load a fresh prefab reference from
		// Resources.
		shop_fab = null;
		smallstar_char_animator.gameObject.SetActive (false);
		// Same -0.5 starting offset described at the field, so the first reward box appears above
		// the spawn point.
		yPosForRewardBox = -500f / 1000f;
		// Must come after cc is set, since SetWords reads fonts and player gold from it.
		SetWords ();
	}


	/// <summary>
	/// Waits two seconds before opening the rate dialog, so it comes up after the
	/// present-and-review window that Init shows first.
	/// </summary>
	IEnumerator Rate_The_Game_Timer(){
	yield return new WaitForSeconds (2f);
		Rate_The_Game ();
		
	}


	/// <summary>
	/// Builds the native rate dialog from five translated strings (title, body, rate, later,
	/// never), points it at the Android store page and starts it.
	/// </summary>
	void Rate_The_Game(){
		 MobileNativeRateUs m = new
		 MobileNativeRateUs(GameInfoController.TranslateWord(GameInfoController.Word.rate_the_game_title), 
			                            GameInfoController.TranslateWord(GameInfoController.Word.rate_the_game_txt),
			                            GameInfoController.TranslateWord(GameInfoController.Word.rate),GameInfoController.TranslateWord(GameInfoController.Word.rate_later),GameInfoController.TranslateWord(GameInfoController.Word.rate_never));
		 
		 
		 m.SetAndroidAppUrl(apdroidAppUrl);
		 m.Start();
	}




	/// <summary>
	/// Entry point of the game-over flow, guarded by initialised. The order matters: shells and the
	/// character star are refreshed first, RewardsPlay runs up to its first yield and then
	/// continues later, the screen is captured blurred, and only then are the popups decided.
	/// RewardsPlay adds this run's time to total_grinding_time only after that yield, so every
	/// grinding-time check here sees the value from before this run.
	/// </summary>
	public void Init(){
		if (initialised == false) {
						// Restarts the tap hint animation from its first frame at normal speed.
						tap_animator.Play ("tap_animation_slower", -1, 0f);
						tap_animator.speed = 1f;

						Update_Shells ();
						StartCoroutine (RewardsPlay ());
						// Captures the active main camera before Freeze_Image turns cc.cameramain
						// off, so the shop openers can turn it back on later.
						remember_camera_ref = Camera.main;
		
						cc.cameramain.GetComponent<UnityStandardAssets.ImageEffects.Blur> ().enabled = true;
						Freeze_Image ();
						Check_Achievements ();
						Debug.Log ((cc.unit.transform.position.x + cc.distanceOffsetter90000).ToString ("F1"));
						// Distance is the unit's x plus cc's offset, shown with one decimal; for
						// example x = 1234.56 with an offset of 0 shows "1234.6".
						distanceTXT.GetComponent<TextMeshProUGUI> ().text = (cc.unit.transform.position.x + cc.distanceOffsetter90000).ToString ("F1");
						// Hides the gun, goodie and distance HUD elements by switching off their
						// ancestor objects, so the game-over window is not drawn over live HUD.
						cc.GUIScriptRef.gunImageHolder.transform.parent.parent.gameObject.SetActive (false);
						cc.GUIScriptRef.goodieIcon1.transform.parent.parent.parent.gameObject.SetActive (false);
						cc.GUIScriptRef.distance.transform.gameObject.SetActive (false);
			
			
			
						// Sets the plus icon only when no booster is running (negative remaining
						// time); otherwise the current sprite is left as it is.
						if (cc.cash_booster_remaining_time < 0f)
								cashbooster_plusicon.sprite = plus_icon_and_tick [0];
			
						// The free cash boost hint shows once after more than 180 of grinding
						// time, if the player still holds the free booster and none is running.
						// has_said_to_get_your_free_cash_booster is saved right away, so it never
						// shows again. The testing flag forces it regardless.
						if ((cc.total_grinding_time > 180 && cc.has_1_free_cash_boost == true && cc.cash_booster_remaining_time < 0f && cc.has_said_to_get_your_free_cash_booster == false) || cc.always_show_various_windows_for_translation_testing) {
								activate_your_free_cash_boost_txt.transform.parent.gameObject.SetActive (true);
								activate_your_free_cash_boost_txt.text = GameInfoController.TranslateWord (GameInfoController.Word.get_your_free_cash_booster);
								cc.has_said_to_get_your_free_cash_booster = true;
								cc.Save ();
				
								// The per-language blocks swap in the script's font and hand-tuned
								// rect sizes; languages not listed keep the prefab's font and
								// layout.
								if (GameInfoController.language == GameInfoController.Language.Arabic) {
										activate_your_free_cash_boost_txt.font = cc.special_arabic_font;
										activate_your_free_cash_boost_txt.horizontalOverflow = HorizontalWrapMode.Wrap;
										activate_your_free_cash_boost_txt.lineSpacing = 1.3f;
										activate_your_free_cash_boost_txt.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-1.99f, 0.58f);
										activate_your_free_cash_boost_txt.GetComponent<RectTransform> ().sizeDelta = new Vector2 (629.93f, 336.6f);
					
					
								} else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd) {
										activate_your_free_cash_boost_txt.font = cc.chinese_font;
										activate_your_free_cash_boost_txt.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-2.03f, 0.58f);
										activate_your_free_cash_boost_txt.GetComponent<RectTransform> ().sizeDelta = new Vector2 (629.93f, 325.24f);
										activate_your_free_cash_boost_txt.verticalOverflow = VerticalWrapMode.Overflow;
					
								} else if (GameInfoController.language == GameInfoController.Language.Japanese) {
										activate_your_free_cash_boost_txt.font = cc.chinese_font;
										activate_your_free_cash_boost_txt.fontSize = 62;
										activate_your_free_cash_boost_txt.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-2.01f, 0.73f);
										activate_your_free_cash_boost_txt.GetComponent<RectTransform> ().sizeDelta = new Vector2 (626.5f, 279.25f);
					
								} else if (GameInfoController.language == GameInfoController.Language.Korean) {
										activate_your_free_cash_boost_txt.font = cc.chinese_font;
										activate_your_free_cash_boost_txt.fontSize = 89;
										activate_your_free_cash_boost_txt.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-2.01f, 0.58f);
										activate_your_free_cash_boost_txt.GetComponent<RectTransform> ().sizeDelta = new Vector2 (626.5f, 279.25f);
					
								} else if (GameInfoController.language == GameInfoController.Language.Thai) {
										activate_your_free_cash_boost_txt.font = cc.thai_font;
										activate_your_free_cash_boost_txt.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-1.99f, 0.64f);
										activate_your_free_cash_boost_txt.GetComponent<RectTransform> ().sizeDelta = new Vector2 (564.69f, 312.79f);
								}
						
				
						} else {
								activate_your_free_cash_boost_txt.transform.parent.gameObject.SetActive (false);
						}
			
						// Sends the run's score through the social controller at every first Init.
						sc.Upload_Score ();
						// Silences the flying sound, which would otherwise keep playing under the
						// frozen screen.
						cc.unitScriptRef.flySoundSource.volume = 0f;
						cc.GameLevelControllerRef.GetComponent<GameLevelController> ().Null_All_Enemies ();
						// Clears all four planet slots of GroundAndSky along with the enemies
						// above, so the level holds no references to them.
						cc.GroundAndSkyRef.GetComponent<GroundAndSky> ().planets [0] = null;
						cc.GroundAndSkyRef.GetComponent<GroundAndSky> ().planets [1] = null;
						cc.GroundAndSkyRef.GetComponent<GroundAndSky> ().planets [2] = null;
						cc.GroundAndSkyRef.GetComponent<GroundAndSky> ().planets [3] = null;
			
			
			
						Message_Before_Start_Script FindWindow = cc.GUIScriptRef.message_before_game_window.GetComponent<Message_Before_Start_Script> ();
			
			
						// The 25-shell present has three tiers: the first after more than 10 of
						// grinding time, the second after 50, the third after 130, counted by
						// how_many_times_has_gives_a_25_shells_present. The && binds tighter than
						// ||, so each clause pairs one count limit with one time limit.
						if (cc.how_many_times_has_gives_a_25_shells_present < 1 && cc.total_grinding_time > 10 || (cc.how_many_times_has_gives_a_25_shells_present < 2 && cc.total_grinding_time > 50) || (cc.how_many_times_has_gives_a_25_shells_present < 3 && cc.total_grinding_time > 130) ) {
				
								// Random.Range with int bounds excludes the upper one, so this
								// gives 1 to 9, and the check below passes for 4 to 9: six chances
								// in nine. A failed roll gives nothing this time, and the tier
								// stays open for the next game over.
								int randomNum = UnityEngine.Random.Range (1, 10);
								if (randomNum > 3) {
										
										
										FindWindow.sr.sprite = FindWindow.goomba_2;
										FindWindow.txt2.text = GameInfoController.TranslateWord (GameInfoController.Word.new_present);
										FindWindow.txt2.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (1.73f, 2.6399f);
										FindWindow.txt2.GetComponent<RectTransform> ().sizeDelta = new Vector2 (689.99f, 158.13f);
										FindWindow.txt2.resizeTextMaxSize = 200;
										// Reuses the message-before-start window as the present
										// popup: goomba sprite, title, enlarged text rect, "+25"
										// label and an okay button.
										FindWindow.shells_reward_num.text = "+25";
										FindWindow.shells_reward_num.transform.parent.parent.gameObject.SetActive (true);
										FindWindow.gameObject.transform.parent.gameObject.SetActive (true);
										FindWindow.gameObject.SetActive (true);
										FindWindow.txtBtn.text = GameInfoController.TranslateWord (GameInfoController.Word.okay);
										// Shells are granted, the counter is bumped and saved
										// before Update_Shells, so the shell text and the
										// character-shop star reflect the new total.
										cc.playerShells += 25;
										Time_Controller.control.won_something = false;
					
										cc.how_many_times_has_gives_a_25_shells_present++;
										cc.Save ();
										Update_Shells ();
								}
						}
			
			
			
			
						else if (cc.distanceRecord >= 2000f && cc.how_many_times_has_asked_to_review_game < 1
			    || cc.distanceRecord >= 10000f && cc.how_many_times_has_asked_to_review_game >= 1 && cc.how_many_times_has_asked_to_review_game < 2) {
								// Only checked when the present condition above is false,
								// regardless of its roll. The review prompt goes to players with a
								// record of at least 2000 who were never asked, or at least 10000
								// who were asked exactly once. Range(0, 100) gives 0 to 99, so the
								// prompt passes for 91 to 99: nine chances in a hundred.
								int randomNum = UnityEngine.Random.Range (0, 100);
				
								if (randomNum > 90) {
					
									// Shows the present window, counts and saves the request, then
									// opens the native rate dialog two seconds later.
									FindWindow.Show_Present_And_Review_Game ();
									cc.how_many_times_has_asked_to_review_game ++;
									cc.Save ();
									StartCoroutine (Rate_The_Game_Timer ());
				
								}
			
						}
			
						// Repaints the leaderboard and achievement buttons only when logged in;
						// otherwise their look is left unchanged.
						Check_Achiv_And_Leaderboard_Button_Colors ();
		
						// Can show the 100-shell tip in the same Init, for example right after the
						// +25 present took shells to 100 or more.
						check_if_need_to_show_youve_collected_100_shells_tut ();
			
						initialised = true;
		
				}
	
	
	
	
	
	
		}


	/// <summary>
	/// When logged in, gives both social buttons the diffuse material and plain white; when logged
	/// out it sets nothing, so their previous material and colour stay.
	/// </summary>
	public void Check_Achiv_And_Leaderboard_Button_Colors(){
		if (cc.Logged_In == true) {
						
			achiv_button_image.material = cc.diffuse;
			achiv_button_image.color = Color.white;
			leaderboards_button_image.material = cc.diffuse;
			leaderboards_button_image.color = Color.white;
		} 
		
	}

	/// <summary>
	/// Shows the 100-shell tip once, the first time playerShells reaches at least 100, and saves
	/// the explained flag before opening it. The testing flag skips both the once-only check and
	/// the 100 threshold. Also called after a rewarded ad adds shells.
	/// </summary>
	public void check_if_need_to_show_youve_collected_100_shells_tut(){
		if (cc.youve_collected_100_shells_explained == false || cc.always_show_various_windows_for_translation_testing == true) {
						if (cc.playerShells >= 100 || cc.always_show_various_windows_for_translation_testing == true) {
				
								youve_collected_first_100_shells_txt.text = GameInfoController.TranslateWord (GameInfoController.Word.youve_collected_first_100_shells);
								youve_collected_first_100_shells_ok_txt.text = GameInfoController.TranslateWord (GameInfoController.Word.okay);
								cc.youve_collected_100_shells_explained = true;
								cc.Save ();
								youve_collected_first_100_shells_txt.transform.parent.gameObject.SetActive (true);
				
						
						
				
								// Arabic, Chinese, Japanese, Korean and Thai each get a hand-tuned
								// font, size, overflow, rect and for some a scale; other languages
								// keep the prefab layout and only the translated text.
								if (GameInfoController.language == GameInfoController.Language.Arabic) {
										youve_collected_first_100_shells_txt.font = cc.special_arabic_font;
										youve_collected_first_100_shells_txt.horizontalOverflow = HorizontalWrapMode.Wrap;
										youve_collected_first_100_shells_txt.lineSpacing = 1.3f;
										youve_collected_first_100_shells_txt.resizeTextMaxSize = 250;
										                                                   
										youve_collected_first_100_shells_txt.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-0.05f, -1.26f);
										youve_collected_first_100_shells_txt.GetComponent<RectTransform> ().sizeDelta = new Vector2 (826.64f, 219.87f);
										
										youve_collected_first_100_shells_ok_txt.text = GameInfoController.TranslateWord (GameInfoController.Word.okay);
										youve_collected_first_100_shells_ok_txt.font = cc.special_arabic_font;
										youve_collected_first_100_shells_ok_txt.horizontalOverflow = HorizontalWrapMode.Wrap;
										youve_collected_first_100_shells_ok_txt.lineSpacing = 1f;
										youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0f, -0.13f);
										youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform> ().sizeDelta = new Vector2 (605.25f, 192.51f);
					
					
			
								} else if (GameInfoController.language == GameInfoController.Language.Chinese_Trd || GameInfoController.language == GameInfoController.Language.Chinese_Sim) {
					
										youve_collected_first_100_shells_txt.fontSize = 68;
										youve_collected_first_100_shells_txt.verticalOverflow = VerticalWrapMode.Overflow;
										youve_collected_first_100_shells_txt.font = cc.chinese_font;
										youve_collected_first_100_shells_txt.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0f, -1.21f);
										youve_collected_first_100_shells_txt.GetComponent<RectTransform> ().sizeDelta = new Vector2 (826.64f, 231.53f);
					
								
										youve_collected_first_100_shells_ok_txt.fontSize = 158;
										youve_collected_first_100_shells_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
										youve_collected_first_100_shells_ok_txt.text = GameInfoController.TranslateWord (GameInfoController.Word.okay);
										youve_collected_first_100_shells_ok_txt.font = cc.chinese_font;
										youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-0.09f, -0.07f);
										youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform> ().sizeDelta = new Vector2 (605.25f, 178.77f);
					
				
				
								} else if (GameInfoController.language == GameInfoController.Language.Japanese) {
			
										youve_collected_first_100_shells_txt.fontSize = 76;
										youve_collected_first_100_shells_txt.verticalOverflow = VerticalWrapMode.Overflow;
										youve_collected_first_100_shells_txt.font = cc.chinese_font;
										youve_collected_first_100_shells_txt.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0f, -1.21f);
										youve_collected_first_100_shells_txt.GetComponent<RectTransform> ().sizeDelta = new Vector2 (1043.77f, 231.53f);
			
										youve_collected_first_100_shells_txt.transform.localScale =  Vector3.one * 0.00738156f;
			
									
										youve_collected_first_100_shells_ok_txt.fontSize = 158;
										youve_collected_first_100_shells_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
										youve_collected_first_100_shells_ok_txt.text =GameInfoController.TranslateWord( GameInfoController.Word.okay);
										youve_collected_first_100_shells_ok_txt.font = cc.chinese_font;
										youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.09f, -0.07f);
										youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform> ().sizeDelta = new Vector2 (605.25f, 178.77f);
			
				
									
									
								} else if (GameInfoController.language == GameInfoController.Language.Korean) {
			
										youve_collected_first_100_shells_txt.fontSize = 78;
										youve_collected_first_100_shells_txt.verticalOverflow = VerticalWrapMode.Overflow;
										youve_collected_first_100_shells_txt.font = cc.chinese_font;
										youve_collected_first_100_shells_txt.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0f, -1.19f);
										youve_collected_first_100_shells_txt.GetComponent<RectTransform> ().sizeDelta = new Vector2 (1133.99f, 236.19f);
			
			
										youve_collected_first_100_shells_txt.transform.localScale =  Vector3.one * 0.00738156f;
			
									
										youve_collected_first_100_shells_ok_txt.fontSize = 158;
										youve_collected_first_100_shells_ok_txt.verticalOverflow = VerticalWrapMode.Overflow;
										youve_collected_first_100_shells_ok_txt.text =GameInfoController.TranslateWord( GameInfoController.Word.okay);
										youve_collected_first_100_shells_ok_txt.font = cc.chinese_font;
										youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.09f, -0.07f);
										youve_collected_first_100_shells_ok_txt.GetComponent<RectTransform> ().sizeDelta = new Vector2 (605.25f, 178.77f);
			
				
								
				
								} else if (GameInfoController.language == GameInfoController.Language.Thai) {
					
										youve_collected_first_100_shells_txt.font = cc.thai_font;
										youve_collected_first_100_shells_txt.resizeTextMaxSize = 250;
								
				
										youve_collected_first_100_shells_ok_txt.text = GameInfoController.TranslateWord (GameInfoController.Word.okay);
										youve_collected_first_100_shells_ok_txt.font = cc.thai_font;
				
				
								} 
				
							
							
				
						}

				}
	
		}
	/// <summary>
	/// The cash booster star shows when no booster is running (remaining time zero or less) and the
	/// player has at least 99 shells; otherwise its object is hidden.
	/// </summary>
	public void Check_If_Need_To_Show_Star_On_Cash_Booster(){
		if (cc.cash_booster_remaining_time <= 0f && cc.playerShells >= 99) {
						smallstar_cash_boosts.enabled = true;
						smallstar_cash_boosts.gameObject.SetActive (true);
				} else {
						smallstar_cash_boosts.gameObject.SetActive (false);
				}
	}


	/// <summary>
	/// Lights the shop star when the player can afford the next unbought item of some unlock chain.
	/// Each chain line asks for enough gold, the item not yet bought and its predecessor already
	/// bought. Cannon order: 5, 4, 3, 2, 0, 6, 1, 8, 9, 7. Gun order: 0, 1, 2, 5, 4, 3, 7, 10, 8,
	/// 11, 6, 9, 12, 13. Booster goodies: 1, 4, 6, 3, 2. Jetpacks: 0, 7, 8, 9, 10. Chest bombs: 11,
	/// 12, 13. The nuke line has no bought flag and is capped by a counter instead.
	/// </summary>
	public void Check_If_Need_To_Show_Star_On_Shop_Button(){
		int tmp_cash = cc.playerGold;

		if ((tmp_cash >= cc.cannon_6_price && cc.boughtCannon [5] == false) || 
			(tmp_cash >= cc.slingshot_price && cc.boughtCannon [4] == false && cc.boughtCannon [5] == true) || 
			(tmp_cash >= cc.cannon_4_price && cc.boughtCannon [3] == false && cc.boughtCannon [4] == true) || 
			(tmp_cash >= cc.bow_price && cc.boughtCannon [2] == false && cc.boughtCannon [3] == true) || 
			(tmp_cash >= cc.cannon_1_price && cc.boughtCannon [0] == false && cc.boughtCannon [2] == true) ||
			(tmp_cash >= cc.cannon_7_price && cc.boughtCannon [6] == false && cc.boughtCannon [0] == true) ||
			(tmp_cash >= cc.cannon_2_price && cc.boughtCannon [1] == false && cc.boughtCannon [6] == true) ||
			(tmp_cash >= cc.cannon_9_price && cc.boughtCannon [8] == false && cc.boughtCannon [1] == true) ||
			(tmp_cash >= cc.cannon_10_price && cc.boughtCannon [9] == false && cc.boughtCannon [8] == true) ||
			(tmp_cash >= cc.cannon_8_price && cc.boughtCannon [7] == false && cc.boughtCannon [9] == true) ||
			(tmp_cash >= cc.gun_0price && cc.boughtGun [0] == false) ||
			(tmp_cash >= cc.gun_1price && cc.boughtGun [1] == false && cc.boughtGun [0] == true) ||
			(tmp_cash >= cc.gun_2price && cc.boughtGun [2] == false && cc.boughtGun [1] == true) ||
			(tmp_cash >= cc.gun_5price && cc.boughtGun [5] == false && cc.boughtGun [2] == true) ||
			(tmp_cash >= cc.gun_4price && cc.boughtGun [4] == false && cc.boughtGun [5] == true) ||
			(tmp_cash >= cc.gun_3price && cc.boughtGun [3] == false && cc.boughtGun [4] == true) ||
			(tmp_cash >= cc.gun_7price && cc.boughtGun [7] == false && cc.boughtGun [3] == true) ||
			(tmp_cash >= cc.gun_10price && cc.boughtGun [10] == false && cc.boughtGun [7] == true) ||
			(tmp_cash >= cc.gun_8price && cc.boughtGun [8] == false && cc.boughtGun [10] == true) ||
			(tmp_cash >= cc.gun_11price && cc.boughtGun [11] == false && cc.boughtGun [8] == true) ||
			(tmp_cash >= cc.gun_6price && cc.boughtGun [6] == false && cc.boughtGun [11] == true) ||
			(tmp_cash >= cc.gun_9price && cc.boughtGun [9] == false && cc.boughtGun [6] == true) ||
			(tmp_cash >= cc.gun_12price && cc.boughtGun [12] == false && cc.boughtGun [9] == true) ||
			(tmp_cash >= cc.gun_13price && cc.boughtGun [13] == false && cc.boughtGun [12] == true) ||
			(tmp_cash >= cc.booster_1price && cc.boughtGoodies [1] == false) ||
			(tmp_cash >= cc.booster_2price && cc.boughtGoodies [4] == false && cc.boughtGoodies [1] == true) ||
			(tmp_cash >= cc.booster_3price && cc.boughtGoodies [6] == false && cc.boughtGoodies [4] == true) ||
			(tmp_cash >= cc.booster_4price && cc.boughtGoodies [3] == false && cc.boughtGoodies [6] == true) ||
			(tmp_cash >= cc.booster_5price && cc.boughtGoodies [2] == false && cc.boughtGoodies [3] == true) ||
			(tmp_cash >= cc.jetpack_1_price && cc.boughtGoodies [0] == false) ||
			(tmp_cash >= cc.jetpack_2_price && cc.boughtGoodies [7] == false && cc.boughtGoodies [0] == true) ||
			(tmp_cash >= cc.jetpack_3_price && cc.boughtGoodies [8] == false && cc.boughtGoodies [7] == true) ||
			(tmp_cash >= cc.jetpack_4_price && cc.boughtGoodies [9] == false && cc.boughtGoodies [8] == true) ||
			(tmp_cash >= cc.jetpack_5_price && cc.boughtGoodies [10] == false && cc.boughtGoodies [9] == true) ||
			(tmp_cash >= cc.nuke_price && cc.number_of_times_showed_star_on_gameover_screen_tnx_to_nuke < 4 && cc.automatic_cash_collecting == false)||
			(tmp_cash >= cc.chestbomb_1_price && cc.boughtGoodies [11] == false) ||
			(tmp_cash >= cc.chestbomb_2_price && cc.boughtGoodies [12] == false && cc.boughtGoodies [11] == true) ||
			(tmp_cash >= cc.chestbomb_3_price && cc.boughtGoodies [13] == false && cc.boughtGoodies [12] == true)
		){
			// The match branch only enables the animator and never activates the star object; the
			// miss branch deactivates the object.
			smallstar_shop.enabled = true;
			// Each game over on which the nuke alone could count raises the nuke counter and saves
			// it, so the nuke line stops lighting the star after four such screens.
			if (tmp_cash >= cc.nuke_price && cc.automatic_cash_collecting == false && cc.number_of_times_showed_star_on_gameover_screen_tnx_to_nuke < 4) {
				cc.number_of_times_showed_star_on_gameover_screen_tnx_to_nuke ++;
				cc.Save ();
			}
		} else {
			smallstar_shop.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Lays out the "distance reached" label. The shared defaults are set first, then each
	/// non-English language overrides them, and English hides the translated label and shows the
	/// sprite version. fontSize and verticalOverflow are not in that reset, so values set by an
	/// earlier call with another language carry over. It then fills the gold total and the ad and
	/// offer button texts.
	/// </summary>
	public void SetWords(){
		distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
		distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.059f, -0.0884f);
		distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(764.47f, 120.67f);
		distanceReachedTXTTranslation.font = cc.latin_font;
		distanceReachedTXTTranslation.resizeTextMaxSize = 91;
		// Default scale for the label; the Chinese branches replace it with z = 1 and the Thai
		// branch with a uniform scale.
		distanceReachedTXTTranslation.transform.localScale =new Vector3(0.0202727f, 0.02688399f,0.02045127f);
		distanceReachedTXTTranslation.alignment = TextAnchor.MiddleRight;

		if (GameInfoController.language != GameInfoController.Language.English) {
			distanceReachedTXTTranslation.gameObject.SetActive(true);
			distance_english_txt.enabled = false;
			if (GameInfoController.language == GameInfoController.Language.Korean) {
				distanceReachedTXTTranslation.font = cc.chinese_font;
				distanceReachedTXTTranslation.fontSize = 119;
				                                           distanceReachedTXTTranslation.verticalOverflow = VerticalWrapMode.Overflow;
				                                           
				                                           distanceReachedTXTTranslation.alignment = TextAnchor.MiddleCenter;
				                                           
				                                          distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.3f, -0.14f);
				                                           distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(580.13f, 138f);
				                                           distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 12f;
				                                      
				
			} else if (GameInfoController.language == GameInfoController.Language.Japanese) {
				distanceReachedTXTTranslation.font = cc.chinese_font;
				distanceReachedTXTTranslation.fontSize = 115;
				
				distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 115.81f;
				distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.27f, -0.09f);
				distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(825.24f, 206.06f);
				distanceReachedTXTTranslation.alignment = TextAnchor.MiddleCenter;
				distanceReachedTXTTranslation.verticalOverflow = VerticalWrapMode.Overflow;
				
				
			} else if (GameInfoController.language == GameInfoController.Language.Spanish) {
				distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 3.47f;
				distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.3f, 0.23f);
				distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(729.24f, 144.25f);
			} else if (GameInfoController.language == GameInfoController.Language.Arabic) {
				distanceReachedTXTTranslation.font = cc.special_arabic_font;
				distanceReachedTXTTranslation.resizeTextMaxSize = 250;
				distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 3.75f;
				distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.54f, -0.26f);
				distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(758.13f, 116.33f);
				
			} else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim) {
				
				distanceReachedTXTTranslation.font = cc.chinese_font;
				distanceReachedTXTTranslation.fontSize = 99;
				distanceReachedTXTTranslation.alignment = TextAnchor.MiddleCenter;
				
				distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.18f, -0.09f);
				distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(845.37f, 177.06f);
				
				distanceReachedTXTTranslation.transform.transform.localScale = new Vector3(0.0200014f, 0.02661885f, 1f);
				distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 49.88f;
				
				
				
			} else if (GameInfoController.language == GameInfoController.Language.Chinese_Trd) {
				
				distanceReachedTXTTranslation.font = cc.chinese_font;
				distanceReachedTXTTranslation.fontSize = 99;
				distanceReachedTXTTranslation.alignment = TextAnchor.MiddleCenter;
				
				distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.18f, -0.09f);
				distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(845.37f, 177.06f);
				
				distanceReachedTXTTranslation.transform.transform.localScale = new Vector3(0.0200014f, 0.02661885f, 1f);
				distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 49.88f;
				
				
			} else if (GameInfoController.language == GameInfoController.Language.Thai) {
				distanceReachedTXTTranslation.font = cc.thai_font;
				distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
				distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-4.1f, -0.25f);
				distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(764.47f, 167.09f);
				// Assigning a Vector2 to localScale converts it with z = 0.
				distanceReachedTXTTranslation.transform.localScale = new Vector2(0.0268839f, 0.0268839f);
			}
			else if (GameInfoController.language == GameInfoController.Language.Indonesian) {
				
				distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
				distanceReachedTXTTranslation.resizeTextMaxSize = 100;
				distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.29f, 0.21f);
				distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(885.01f, 142.59f);
				
				
			}
			else if (GameInfoController.language == GameInfoController.Language.Russian) {
				distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
				distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.18f, 0.29f);
				distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(752.21f, 149.09f);
				
			}
			else if (GameInfoController.language == GameInfoController.Language.Italian) {
				distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
				distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.059f, 0.29f);
				distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(764.47f, 148.97f);
				
			}
			else if (GameInfoController.language == GameInfoController.Language.Portuguese) {
				distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
				distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.059f, 0.23f);
				distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(764.47f, 144.25f);
				
			}
			else if (GameInfoController.language == GameInfoController.Language.Turkish) {
				distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
				distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(-0.059f, 0.14f);
				distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(764.47f, 137.96f);
				
			}
			else if (GameInfoController.language == GameInfoController.Language.French) {
				distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 1.66f;
				distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.13f, 0.21f);
				distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(765.67f, 142.68f);
				
			}
			else if (GameInfoController.language == GameInfoController.Language.German) {
				distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 1.66f;
				distanceReachedTXTTranslation.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.13f, 0.21f);
				distanceReachedTXTTranslation.GetComponent<RectTransform>().sizeDelta = new Vector2(765.67f, 142.68f);
			}
			else {
				// Any language without its own branch keeps the default layout and only has its
				// letter spacing set to 0.
				distanceReachedTXTTranslation.GetComponent<LetterSpacing>().spacing = 0f;
			}
			
			
		}
		else {
			distanceReachedTXTTranslation.gameObject.SetActive(false);
			distance_english_txt.enabled = true;
		}
		
		// Text is set after the layout for every language, including English, where the label
		// object is inactive.
		distanceReachedTXTTranslation.text = GameInfoController.TranslateWord(GameInfoController.Word.DistanceReached);
		

		// "n0" formats the gold with group separators and no decimals in the current culture, for
		// example 12345 as "12,345".
		totalCashTXT.GetComponent<TextMeshProUGUI>().text = "" + cc.playerGold.ToString("n0");

		watch_ad_txt.text = GameInfoController.TranslateWord (GameInfoController.Word.watch_ad);
		special_offer_txt.text = GameInfoController.TranslateWord (GameInfoController.Word.SPECIAL_OFFER);

			
				// Same per-language font and rect scheme for the watch-ad and special-offer
				// labels; languages without a branch keep the prefab settings.
				if (GameInfoController.language == GameInfoController.Language.Arabic) {
					watch_ad_txt.font = cc.special_arabic_font;
					watch_ad_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.65f, 0.49f);
					watch_ad_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(551.85f, 167.7f);
					
					special_offer_txt.font = cc.special_arabic_font;
					special_offer_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.66f, 0.7f);
					special_offer_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(551.85f, 87.46f);
				
				
				} else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd) {
					watch_ad_txt.font = cc.chinese_font;
					watch_ad_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.61f, 0.529f);
					watch_ad_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(561.89f, 155.157f);
					watch_ad_txt.fontSize = 122;
					watch_ad_txt.verticalOverflow = VerticalWrapMode.Overflow;
				
					special_offer_txt.font = cc.chinese_font;
				special_offer_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.66f, 0.7f);
				special_offer_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(551.85f, 87.46f);
				special_offer_txt.fontSize = 88;
				special_offer_txt.verticalOverflow = VerticalWrapMode.Overflow;
				
				
				} else if (GameInfoController.language == GameInfoController.Language.Japanese) {
					watch_ad_txt.font = cc.chinese_font;
					watch_ad_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.61f, 0.529f);
					watch_ad_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(561.89f, 155.157f);
					watch_ad_txt.fontSize = 100;
					watch_ad_txt.verticalOverflow = VerticalWrapMode.Overflow;
					
					special_offer_txt.font = cc.chinese_font;
					special_offer_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.66f, 0.7f);
					special_offer_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(551.85f, 87.46f);
					special_offer_txt.fontSize = 88;
					special_offer_txt.verticalOverflow = VerticalWrapMode.Overflow;
					
					
				} else if (GameInfoController.language == GameInfoController.Language.Korean) {
					watch_ad_txt.font = cc.chinese_font;
					watch_ad_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.619f, 0.472f);
					watch_ad_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(561.89f, 155.157f);
					watch_ad_txt.fontSize = 127;
					watch_ad_txt.verticalOverflow = VerticalWrapMode.Overflow;
					
					special_offer_txt.font = cc.chinese_font;
					special_offer_txt.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1.66f, 0.625f);
					special_offer_txt.GetComponent<RectTransform>().sizeDelta = new Vector2(551.85f, 87.46f);
					special_offer_txt.fontSize = 100;
					special_offer_txt.verticalOverflow = VerticalWrapMode.Overflow;
					
					
				} else if (GameInfoController.language == GameInfoController.Language.Thai) {
					watch_ad_txt.font = cc.thai_font;
					
					special_offer_txt.font = cc.thai_font;
					
					
				} 
				
				

	}


	/// <summary>
	/// Started from RewardsPlay when the booster ran out during this run. After 0.8 s it opens the
	/// expired window showing total_cash_booster_profit, which by then includes this run's bonus.
	/// The profit must be written to the text before the reset below zeroes it.
	/// </summary>
	IEnumerator Delay_Open_Window_Cash_Booster_Ended(){
		yield return new WaitForSeconds (0.8f);
		cash_booster_ended_window.SetActive (true);
		cash_booster_profit_num_txt.text = "$"+cc.total_cash_booster_profit.ToString("n0");
		cash_booster_ended_title_txt.text =GameInfoController.TranslateWord (GameInfoController.Word.cash_booster_expired);
		cash_booster_totalprofit_txt.text = GameInfoController.TranslateWord (GameInfoController.Word.total_earned);
		cash_booster_ok_txt.text = GameInfoController.TranslateWord (GameInfoController.Word.okay);
		
		// Switches the booster icon back to the plus sprite through the registered instance.
		cc.gameOverScriptRef.cashbooster_plusicon.sprite = cc.gameOverScriptRef.plus_icon_and_tick [0];
		cc.cash_booster_has_been_activated = false;
		// Resets every booster field. The remaining time becomes -200 so the "below zero" checks
		// in Init and Check_If_Need_To_Show_Star_On_Cash_Booster read it as no booster, and the
		// state is saved.
		cc.cash_booster_remaining_time = -200f;
		cc.bought_cashbooster_waiting_to_start_counter = false;
		cc.bought_cashbooster_which_one_percentage = 0f;
		cc.booster_finished_on_this_level_but_still_need_to_reward = false;
		cc.total_cash_booster_profit = 0;
		cc.Save ();
	}



	/// <summary>
	/// Grinding time is summed from Time.timeSinceLevelLoad in seconds, so the tiers are more than
	/// 1, 2 and 3 hours. Every tier already passed is reported again on each call, and the highest
	/// comes first.
	/// </summary>
	void Check_Achievements(){
		Debug.Log (Time.realtimeSinceStartup);
		if (cc.total_grinding_time > 10800f) {
						sc.Time_Spent_in_Game_3_Achiv ();
				}
		if (cc.total_grinding_time > 7200f) {
						sc.Time_Spent_in_Game_2_Achiv ();
				}
		if (cc.total_grinding_time > 3600f) {
						sc.Time_Spent_in_Game_1_Achiv ();
				}
	}



	/// <summary>
	/// Freezes the view behind the window. The main camera renders once, blurred, into a
	/// half-resolution render texture (1920x1080 becomes 960x540), the pixels are copied into a new
	/// Texture2D, and that texture becomes the sprite of freeze_panel. The blur and the camera are
	/// then switched off, so the still image stands in for the live scene.
	/// </summary>
	public void Freeze_Image(){
		freeze_panel.gameObject.SetActive (true);
		remember_camera_ref = Camera.main;
		
		var width = Screen.width * 0.5f;
		var height = Screen.height * 0.5f;
		// Enabled before Render so the capture passes through the blur image effect.
		cc.cameramain.GetComponent<UnityStandardAssets.ImageEffects.Blur> ().enabled = true;
		// Allocates a new render texture, released after the read, and a Texture2D for the sprite.
		RenderTexture rt = new RenderTexture((int)width, (int)height,24);
		cc.cameramain.targetTexture = rt;
		Texture2D screenShot = new Texture2D((int)width, (int)height,TextureFormat.RGB24, false);
		cc.cameramain.Render();
		// ReadPixels reads from RenderTexture.active, so this must be set before the read and
		// cleared afterwards, together with the camera's target texture.
		RenderTexture.active = rt;
		screenShot.ReadPixels(new Rect(0, 0, (int)width, (int)height), 0, 0);
		screenShot.Apply();
		cc.cameramain.targetTexture = null;
		RenderTexture.active = null;
		Destroy(rt);
		// The sprite's pivot is its bottom-left corner and it covers the whole captured rect.
		Sprite screenShotSprite = Sprite.Create( screenShot, new Rect(0, 0, (int)width, (int)height), new Vector2(0,0));
		
		freeze_panel.GetComponent<UnityEngine.UI.Image>().sprite = screenShotSprite;
		cc.cameramain.GetComponent<UnityStandardAssets.ImageEffects.Blur> ().enabled = false;
		cc.cameramain.enabled = false;
		
		
		
		
		
		// Takes a high-resolution screenshot through the GUI's HiResScreenShots component with the
		// values 0.3 and true; the same call follows a skipped or finished ad.
		cc.GUIScriptRef.gameObject.GetComponent<HiResScreenShots>().TakeHiResShot(0.3f, true);
	}
	
	/// <summary>
	/// Builds the reward list and settles the run's cash. Distance pays its integer value. Effort
	/// pays 50 when the unit's x lies strictly between 80 and 500. Nice shots pay 300 each, cash
	/// bags pay their collected amount, and a bloody end pays 100. The shells line is shown but not
	/// paid. Then the booster bonus, the total box, the ad button, the stars, the per-run averages
	/// and the grinding time are handled in that order.
	/// </summary>
	IEnumerator RewardsPlay(){
		int cashForDist = (int)(cc.unit.transform.position.x + (cc.distanceOffsetter90000 ));
		int cashForEffort = 0;
		if (cc.unit.transform.position.x > 80) {
			if (cc.unit.transform.position.x < 500) {
				cashForEffort = 50;
			}
		}
		
		// Counts the reward boxes shown; after the total box it is at least 2 (distance and
		// total), and at most 4 still allows the watch-ad button below.
		int limiter = 0;
		// The code before this wait runs inside Init's StartCoroutine call; everything after it
		// runs a tenth of a second later, after Init has finished.
		yield return new WaitForSeconds(0.1f);
		// AddRewardTXT adds the amount to playerGold itself, so tmp_collected_cash only tracks it
		// for the total and the booster percentage.
		AddRewardTXT("+$",cashForDist, GameInfoController.TranslateWord (GameInfoController.Word.forDistance), true);
		
		tmp_collected_cash += cashForDist;
		limiter++;
		if (caught_at_least_one_new_shell == true) {
				AddRewardTXT("+", temp_shell_num, GameInfoController.TranslateWord (GameInfoController.Word.for_shells), false);
			limiter++;
		}
		
		if (cc.unit.GetComponent<UnitScript>().niceShot > 0) {
			AddRewardTXT("+$", 300*cc.unit.GetComponent<UnitScript>().niceShot, GameInfoController.TranslateWord (GameInfoController.Word.for_nice_shots), true);
			
			tmp_collected_cash += 300*cc.unit.GetComponent<UnitScript>().niceShot;
			limiter++;
		}
		if (cashForEffort > 0) {
			AddRewardTXT("+$", cashForEffort, GameInfoController.TranslateWord (GameInfoController.Word.forEffort), true);
			
			tmp_collected_cash += cashForEffort;
			limiter++;
		}
		if (cc.cashBagsCollected > 0) {
			
			AddRewardTXT("+$",  cc.cashBagsCollected, GameInfoController.TranslateWord (GameInfoController.Word.forCashBags), true);
			tmp_collected_cash += cc.cashBagsCollected;
			// Zeroed once paid out, so the next run starts counting bags from zero.
			cc.cashBagsCollected = 0;
			
			
			limiter++;
		}
		if (cc.unit.GetComponent<UnitScript>().wasItABloodyEnd) {
			
			AddRewardTXT("+$",   100, GameInfoController.TranslateWord (GameInfoController.Word.forBloodyEnding), true);
			tmp_collected_cash += 100;
			limiter++;
		}
		
		
		// Applies the cash booster as a fraction of everything earned so far. For example, with
		// tmp_collected_cash = 1000 and a fraction of 0.2, the bonus is 200, the box reads "+$200
		// ... (+20%)" and the total becomes 1200. It also runs when the booster ended during this
		// level but is still owed its bonus.
		if (cc.cash_booster_has_been_activated == true ||
		    cc.booster_finished_on_this_level_but_still_need_to_reward == true) {
			float precentage_of_cash_earned = tmp_collected_cash*cc.bought_cashbooster_which_one_percentage;
			
			tmp_collected_cash += (int)precentage_of_cash_earned;
			// Placed with the same offset scheme as AddRewardTXT, but built here because its label
			// shows the percentage.
			GameObject rewardBox = (GameObject) Instantiate (GameOverRewardPrefab, new Vector3(0, 0), Quaternion.identity);
			rewardBox.transform.parent = gameObject.transform;
			rewardBox.transform.position = new Vector3(spawnRewardBoxPoint.transform.position.x, spawnRewardBoxPoint.transform.position.y - yPosForRewardBox, spawnRewardBoxPoint.transform.position.z);
			rewardBox.transform.SetParent(spawnRewardBoxPoint.transform);
			yPosForRewardBox+=0.4f;
			rewardBox.GetComponent<TwoTextChilds>().child2.text = "+$" + ((int)precentage_of_cash_earned).ToString("n0") + " " + GameInfoController.TranslateWord (GameInfoController.Word.for_cash_boost) +" (+" + (int)(cc.bought_cashbooster_which_one_percentage*100) +"%)";
			rewardBox.transform.GetChild (0).GetComponent<Text> ().color = Color.white;
			cc.total_cash_booster_profit += (int)precentage_of_cash_earned;
			
			limiter++;
			if (GameInfoController.language == GameInfoController.Language.Arabic) {
							rewardBox.GetComponent<TwoTextChilds> ().child2.font = cc.special_arabic_font;
					} else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd || GameInfoController.language == GameInfoController.Language.Korean || GameInfoController.language == GameInfoController.Language.Japanese) {
							rewardBox.GetComponent<TwoTextChilds> ().child2.font = cc.chinese_font;
				
							if (GameInfoController.language == GameInfoController.Language.Japanese) {
									rewardBox.GetComponent<TwoTextChilds> ().child2.fontSize = 30;
							}
					} else if (GameInfoController.language == GameInfoController.Language.Thai) {
							rewardBox.GetComponent<TwoTextChilds> ().child2.font = cc.thai_font;
					}
				
			   // Added to gold directly, since this box does not go through AddRewardTXT.
			   cc.playerGold += (int)precentage_of_cash_earned;
				// The expiry window opens only when the booster finished during this level, after
				// the bonus above has been added to the profit it shows.
				if (cc.booster_finished_on_this_level_but_still_need_to_reward == true) {
						StartCoroutine (Delay_Open_Window_Cash_Booster_Ended ());
			}
		}
		
		
		GameObject rewardBox2 = (GameObject) Instantiate (GameOverRewardPrefab, new Vector3(0, 0), Quaternion.identity);
		rewardBox2.transform.parent = gameObject.transform;
		rewardBox2.transform.position = new Vector3(spawnRewardBoxPoint.transform.position.x, spawnRewardBoxPoint.transform.position.y - yPosForRewardBox, spawnRewardBoxPoint.transform.position.z);
		rewardBox2.transform.SetParent(spawnRewardBoxPoint.transform);
		yPosForRewardBox+=0.4f;
		// The total box reports tmp_collected_cash, which includes the booster bonus but not the
		// display-only shells.
		rewardBox2.GetComponent<TwoTextChilds>().child2.text = GameInfoController.TranslateWord (GameInfoController.Word.total_earned)+": +$"+ tmp_collected_cash.ToString("n0");
		
		limiter++;
		
		// Adds the run's cash to cc's total_cash_made_in_5_mins_testing counter.
		cc.total_cash_made_in_5_mins_testing += tmp_collected_cash;
		
		
	
		totalCashTXT.GetComponent<TextMeshProUGUI>().text = "" +cc.playerGold.ToString("n0");
		
		if (GameInfoController.language == GameInfoController.Language.Arabic) {
			rewardBox2.GetComponent<TwoTextChilds>().child2.font = cc.special_arabic_font;
		} else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd || GameInfoController.language == GameInfoController.Language.Korean ||GameInfoController.language == GameInfoController.Language.Japanese) {
			rewardBox2.GetComponent<TwoTextChilds>().child2.font = cc.chinese_font;
		}else if (GameInfoController.language == GameInfoController.Language.Thai) {
			rewardBox2.GetComponent<TwoTextChilds>().child2.font = cc.thai_font;
		}
		
		
		
		cc.Save ();
		// The ad timeout grows by this level's play time in whole seconds and is reset to 0 by
		// WatchedAdFinished. The ad button is offered only after more than 120 seconds of play
		// have built up since then, and only on screens with at most four boxes.
		cc.gameover_watch_ad_for_shells_timeout +=  (int)Time.timeSinceLevelLoad;
		if (limiter <= 4 && cc.gameover_watch_ad_for_shells_timeout > 120) {
			Show_Ad_Button ();
		} 
		else {
			ad_button.transform.parent.parent.gameObject.SetActive(false);
		}
		 
		// The translation-testing flag shows the ad or offer button even when the rules above hid
		// it.
		if (cc.always_show_various_windows_for_translation_testing == true) {
			Show_Ad_Button();
		}

		Check_If_Need_To_Show_Star_On_Shop_Button ();

		Check_If_Need_To_Show_Star_On_Cash_Booster ();




		//******  stats window  *******
		cc.cash_made_on_every_run.Add (tmp_collected_cash);
		// Each per-run list gets this run appended before its average is taken, so Count is at
		// least 1 and the integer division cannot divide by zero. The division truncates: cash
		// runs of 100 and 51 give 151 / 2 = 75.
		for (int i = 0; i < cc.cash_made_on_every_run.Count; i++) {
			tmp_all_cash_in_one +=cc.cash_made_on_every_run[i];
			}
		average_cash_all_runs = tmp_all_cash_in_one / cc.cash_made_on_every_run.Count;
		cc.average_cash_all_runs  = average_cash_all_runs ;
		
		
		cc.shells_made_on_every_run.Add (temp_shell_num);
		for (int i = 0; i < cc.shells_made_on_every_run.Count; i++) {
			tmp_all_shells_in_one +=cc.shells_made_on_every_run[i];
		}
		average_shells_all_runs = tmp_all_shells_in_one / cc.shells_made_on_every_run.Count;
		cc.average_shells_all_runs  = average_shells_all_runs ;
		
		// The run's alive time is stored for the time average, then cleared for the next run.
		cc.time_took_on_every_run.Add (cc.timealive);
		cc.timealive = 0;
		for (int i = 0; i < cc.time_took_on_every_run.Count; i++) {
			tmp_all_times_in_one +=cc.time_took_on_every_run[i];
		}
		average_time_took_all_runs = tmp_all_times_in_one / cc.time_took_on_every_run.Count;
		cc.average_time_took_all_runs  = average_time_took_all_runs ;
		
	
		// Grinding time is added only here, after the 0.1 s wait, which is why the checks in Init
		// see the value from before this run.
		cc.total_grinding_time += (int) Time.timeSinceLevelLoad;

		cc.Save();

	}
	
/// <summary>
/// Spawns one reward box at the current offset, moves the offset down 0.4 for the next box, and
/// writes currency, amount ("n0") and label. Gold is credited only when add_reward_to_cash is true,
/// and the gold total on screen is refreshed either way. Arabic, Chinese, Korean, Japanese and Thai
/// get their font swapped.
/// </summary>
public void AddRewardTXT(string currency ,int reward, string whatFor, bool add_reward_to_cash){
	GameObject rewardBox = (GameObject) Instantiate (GameOverRewardPrefab, new Vector3(0, 0), Quaternion.identity);
	rewardBox.transform.parent = gameObject.transform;
	rewardBox.transform.position = new Vector3(spawnRewardBoxPoint.transform.position.x, spawnRewardBoxPoint.transform.position.y - yPosForRewardBox, spawnRewardBoxPoint.transform.position.z);
	rewardBox.transform.SetParent(spawnRewardBoxPoint.transform);
	yPosForRewardBox+=0.4f;
	rewardBox.GetComponent<TwoTextChilds>().child2.text = currency + reward.ToString("n0") +" "+whatFor ;
	rewardBox.GetComponent<TwoTextChilds>().child2.lineSpacing = 0.73f;
	if (add_reward_to_cash == true) {
		cc.playerGold += reward;
	}
	totalCashTXT.GetComponent<TextMeshProUGUI>().text = "" +cc.playerGold.ToString("n0");
	
	if (GameInfoController.language == GameInfoController.Language.Arabic) {
		rewardBox.GetComponent<TwoTextChilds>().child2.font = cc.special_arabic_font;
	}else if (GameInfoController.language == GameInfoController.Language.Chinese_Sim || GameInfoController.language == GameInfoController.Language.Chinese_Trd || GameInfoController.language == GameInfoController.Language.Korean || GameInfoController.language == GameInfoController.Language.Japanese) {
		rewardBox.GetComponent<TwoTextChilds>().child2.font = cc.chinese_font;
	}  else if (GameInfoController.language == GameInfoController.Language.Thai) {
		rewardBox.GetComponent<TwoTextChilds>().child2.font = cc.thai_font;
	}
}

/// <summary>
/// Picks between the watch-ad button and the special offer. With a distance record of 20000 or
/// less, i stays 1000 and the ad button always shows. Above that, Range(1, 1000) gives 1 to 999,
/// and 1 to 50 (50 chances in 999) try the special offer instead. The offer shows at most once per
/// game, tracked by its counter, and otherwise both buttons are hidden.
/// </summary>
void Show_Ad_Button(){
		int i = 1000;
				if (cc.distanceRecord > 20000f) {
						i = UnityEngine.Random.Range (1, 1000);
				} else {
						i = 1000;
				}
			  
			  
				if (i > 50) {
						ad_button.transform.parent.parent.gameObject.SetActive (true);
						ad_button.transform.parent.gameObject.SetActive (true);
						specialoffer_button.transform.parent.gameObject.SetActive (false);
				
						// Logs which button was shown as a GameAnalytics design event.
						GameAnalytics.NewDesignEvent ("Game Over Screen:Showed Watch Ad");

				} else if (i <= 50 && GameInfoController.control.num_specialoffer_has_been_showed_in_this_game <= 0) {
						specialoffer_button.transform.parent.parent.gameObject.SetActive (true);
						specialoffer_button.transform.parent.gameObject.SetActive (true);
						ad_button.transform.parent.gameObject.SetActive (false);
						GameInfoController.control.num_specialoffer_has_been_showed_in_this_game++;
						GameAnalytics.NewDesignEvent ("Game Over Screen:Showed Special Offer");
				} else {
						specialoffer_button.transform.parent.gameObject.SetActive (false);
						ad_button.transform.parent.gameObject.SetActive (false);
				}
		}



		/// <summary>
		/// Shows a Unity Ads video when one is ready, pausing the game while it plays, and
		/// otherwise asks Chartboost for a rewarded video at the GameOver location. Chartboost's
		/// reward arrives through didCompleteRewardedVideo.
		/// </summary>
		public void Clicked_Watch_Ad(){

Debug.Log ("clicked watch ad");

if(Advertisement.isReady ()) {
	
	var options = new ShowOptions { 
		pause = true,
		resultCallback = result => 
	   {
			
			// The result is matched by its enum name: "Finished" grants the reward, "Skipped"
			// builds a please-don't-skip message, and any other result does nothing.
			if(result.ToString() == "Finished")
			{
				WatchedAdFinished();
			}
			
			if(result.ToString() == "Skipped")
			{
				cc.GUIScriptRef.gameObject.GetComponent<HiResScreenShots>().TakeHiResShot(0.3f, true);
				
				MobileNativeMessage m = new MobileNativeMessage(GameInfoController.TranslateWord(GameInfoController.Word.error), GameInfoController.TranslateWord(GameInfoController.Word.plz_dont_skip), GameInfoController.TranslateWord(GameInfoController.Word.okay));
			}
		}

	};
	
	Advertisement.Show(null, options);
} else { 
	//Chartboost Back-up
	Chartboost.showRewardedVideo (CBLocation.GameOver);
}

		}

	/// <summary>
	/// Chartboost's completion callback; it pays the same 25 shells as a finished Unity Ads video,
	/// whatever reward value it passes.
	/// </summary>
	void didCompleteRewardedVideo(CBLocation location, int reward) {
		Debug.Log ("Completed video with reward: " + reward);
		WatchedAdFinished ();
	}

	/// <summary>
	/// Subscribed only while this component is enabled and removed in OnDisable, so Chartboost
	/// completions outside that time do not reach this window.
	/// </summary>
	void OnEnable() {
		Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;

	}

	void OnDisable() {
		Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
	}



	/// <summary>
	/// Grants 25 shells and saves, refreshes the shell text and star, restarts the ad timeout at 0,
	/// takes a screenshot, hides the ad button group and builds a "rewarded (+25 shells)" message.
	/// It then checks whether the new total unlocks the 100-shell tip.
	/// </summary>
	void WatchedAdFinished(){
				Debug.Log ("watched ad till the end");	
				cc.playerShells += 25;
				cc.Save ();
				Update_Shells ();
				cc.gameover_watch_ad_for_shells_timeout = 0;
				cc.GUIScriptRef.gameObject.GetComponent<HiResScreenShots> ().TakeHiResShot (0.3f, true);
				ad_button.transform.parent.parent.gameObject.SetActive (false);
				MobileNativeMessage m = new MobileNativeMessage (GameInfoController.TranslateWord (GameInfoController.Word.rewarded), GameInfoController.TranslateWord (GameInfoController.Word.you_have_been_rewarded) + " (+25 " + GameInfoController.TranslateWord (GameInfoController.Word.for_shells) + ")", GameInfoController.TranslateWord (GameInfoController.Word.okay));
		
		check_if_need_to_show_youve_collected_100_shells_tut ();
		}


	/// <summary>
	/// Hands the special-offer purchase to the buy-more-shells window's first special-offer
	/// handler.
	/// </summary>
	public void Clicked_Scpecial_Offer(){
		cc.GUIScriptRef.buy_more_shells_window.GetComponent<Buy_More_Shells_Window>().Clicked_Buy_SPECIAL_OFFER_1();
	}





	/// <summary>
	/// Disables the settings button and the GroundAndSky component, plays the click sound and
	/// starts the fade with the tag "open_shop".
	/// </summary>
	public void ClickedShop(){


		cc.settings_button_ref.GetComponent<Button>().enabled = false;
		cc.fade.DoFade("open_shop");
		cc.GroundAndSkyRef.GetComponent<GroundAndSky>().enabled = false;
		AudioController.control.clickMenuSound();
	}
	
	/// <summary>
	/// Turns the camera captured in Init back on, moves this window up to local y 500, and
	/// instantiates the shop prefab from Resources under the GUI at local z 300. It then switches
	/// off the current main camera, the unit's script and GroundAndSky.
	/// </summary>
	public void Open_Shop(){
		remember_camera_ref.enabled = true;
		cc.gameOverScriptRef.gameObject.transform.localPosition = new Vector2 (cc.gameOverScriptRef.gameObject.transform.localPosition.x, 500);
		shop_fab = (GameObject)Resources.Load("menus/shop (delete this from scene)");
		GameObject shop = (GameObject) Instantiate (shop_fab, new Vector3(0, 0), Quaternion.identity);
		shop.transform.parent = cc.GUIScriptRef.transform;
		shop.transform.localPosition = new Vector3 (shop.transform.localPosition.x, shop.transform.localPosition.y, 300);

		Camera.main.enabled = false;
		cc.unit.GetComponent<UnitScript>().enabled = false;
		cc.GroundAndSkyRef.GetComponent<GroundAndSky>().enabled = false;
	}
	
	/// <summary>
	/// Same as ClickedShop for the character shop, with the fade tag "open_charshop", and also
	/// starts the GUI coroutine that mutes the intro sounds.
	/// </summary>
	public void ClickedCharacterShop(){
		cc.settings_button_ref.GetComponent<Button>().enabled = false;
		cc.fade.DoFade("open_charshop");
		cc.GroundAndSkyRef.GetComponent<GroundAndSky>().enabled = false;
		AudioController.control.clickMenuSound();
		cc.GUIScriptRef.StartCoroutine(cc.GUIScriptRef.Mute_Intro_Sounds());
	}

	/// <summary>
	/// Same steps as Open_Shop with the character shop prefab. The new shop is registered with the
	/// GUI and initialised through OnEveryStart and DontConst(false) after it has been placed.
	/// </summary>
	public void Open_CharShop(){
		remember_camera_ref.enabled = true;
		cc.gameOverScriptRef.gameObject.transform.localPosition = new Vector2 (cc.gameOverScriptRef.gameObject.transform.localPosition.x, 500);
		shop_fab = (GameObject)Resources.Load("menus/charshop");
		GameObject shop = (GameObject) Instantiate (shop_fab, new Vector3(0, 0), Quaternion.identity);
		cc.GUIScriptRef.charShopScriptRef = shop.GetComponent<characterShop>();
		shop.transform.parent = cc.GUIScriptRef.transform;
		shop.transform.localPosition = new Vector3 (shop.transform.localPosition.x, shop.transform.localPosition.y, 300);
		Camera.main.enabled = false;
		cc.unit.GetComponent<UnitScript>().enabled = false;
		cc.GroundAndSkyRef.GetComponent<GroundAndSky>().enabled = false;
		shop.GetComponent<characterShop> ().OnEveryStart ();
		shop.GetComponent<characterShop> ().charScrollerScriptRef.DontConst(false);
	}
	
	
	/// <summary>
	/// Refreshes the shell count and rebuilds the list of unbought character indices from scratch,
	/// cleared first so repeated calls add no duplicates. With at least one unbought character, the
	/// character-shop star shows at 85 shells or more. Below that, the star animation restarts and
	/// is switched off after the frame. With every character bought, the star is left as it is.
	/// </summary>
	public void Update_Shells(){
		
		shellsTXT.GetComponent<TextMeshProUGUI> ().text = "" + cc.playerShells.ToString ("n0");

		cc.available_unbought_numbers.Clear ();

				for (int i = 0; i < cc.numberOfCharactersInShop; i++) {
						if (cc.boughtCharacter [i] == false) {
								cc.available_unbought_numbers.Add (i);
						}
				}

				if (cc.available_unbought_numbers.Count > 0) {
						if (cc.playerShells >= 85) {
								smallstar_char_animator.enabled = true;
								smallstar_char_animator.gameObject.SetActive (true);

						} else {
								smallstar_char_animator.Play ("small_star_shine", -1, 0f);
								smallstar_char_animator.speed = 1f;
								// Unity cannot start a coroutine on an inactive GameObject, so the
								// delayed shutdown is skipped while the window is hidden.
								if (gameObject.activeSelf) {
										StartCoroutine (delay_disable_shell_animator ());
								}
						}
				}

	}

	/// <summary>
	/// Waits until the end of the frame so the restarted animation has been applied, then disables
	/// the animator and hides the star.
	/// </summary>
	IEnumerator delay_disable_shell_animator(){
		yield return new WaitForEndOfFrame ();
		smallstar_char_animator.enabled = false;
		smallstar_char_animator.gameObject.SetActive (false);
	}

	/// <summary>
	/// Clears the level's enemies and plays the click sound, then waits two end-of-frames before
	/// opening the leaderboard or, when not logged in, the login window.
	/// </summary>
	public void Clicked_Leaderboard(){
		cc.GameLevelControllerRef.GetComponent<GameLevelController>().Null_All_Enemies();
		AudioController.control.clickMenuSound ();
		StartCoroutine (Clicked_Leaderboard_ROUTINE ());
	}

	IEnumerator Clicked_Leaderboard_ROUTINE(){
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		if (cc.Logged_In) {
						sc.Show_Leaderboard ();
				} else {
						Debug.Log ("need to show please log in window");	
						// Marks the leaderboard as the button that asked for login, before the
						// login window opens.
						has_clicked_leaderboard_or_achivs_but_was_not_logged_in = 1;		
						cc.GUIScriptRef.Show_Please_Log_in_Window ();
				}
	}

	/// <summary>
	/// Same as Clicked_Leaderboard for the achievements screen.
	/// </summary>
	public void Clicked_Achivs(){
		cc.GameLevelControllerRef.GetComponent<GameLevelController>().Null_All_Enemies();
		AudioController.control.clickMenuSound ();
		StartCoroutine (Clicked_Achivs_ROUTINE ());
	}

	IEnumerator Clicked_Achivs_ROUTINE(){
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		if (cc.Logged_In) {
						sc.Show_Achivs ();
				} else {
						Debug.Log ("need to show please log in window");
						// Marks achievements as the button that asked for login, before the login
						// window opens.
						has_clicked_leaderboard_or_achivs_but_was_not_logged_in = 2;		
						cc.GUIScriptRef.Show_Please_Log_in_Window ();
				}
	}
	
	
}
