using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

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
	public int goodie2Lifes;
	public int goodie3Lifes;
	public int goodie4Lifes;

	public Image reloadCircle;
	public Image gunImage;
	public Image gunImageHolder;
	public float gunReloadSpeed;
	public GameObject bulletFab;

	public Text debug_text;
	public Text fpsTXT;
	public Text distance;
	public GameObject distance_panel;

	public Animator screenflashAnim;
	public Animator gun6_love_flash;
	public Animator gun13_gold_flash;
	public Animator nuke_anim;

	private GameInfoController cc;

	IEnumerator Start () {
		cc = GameInfoController.control;
		Set_Goodie_Slots ();
		Set_Gun ();
		// The run's character comes a few frames later (GameLevelController's Late_Start): an automatic gun fires on
		// while held, and a chest bomb chosen for slot 2 is armed, so that a stall uses it as a tap does.
		while (cc.unitScriptRef == null) {
			yield return null;
		}
		cc.unitScriptRef.isAutomaticGunSelected = System.Array.IndexOf (new int[] { 3, 8, 9, 10, 11 }, cc.selectedGun) >= 0;
		if (goodie2Lifes > 0 && cc.goodie2BTNSelected >= 11 && cc.goodie2BTNSelected <= 13) {
			cc.unitScriptRef.which_chest_bomb_selected = cc.goodie2BTNSelected - 10;
		}
	}

	// The selected gun's tuning: the push of a shot up and forward, how much more a shot stops a fall, its reload
	// speed (tuned as a percentage; the automatic guns have none and never wait for the reload circle) and its clip.
	void Set_Gun () {
		// Gun 8 never brings the same count: the fewer bullets, the stronger each shot.
		if (cc.selectedGun == 8) {
			cc.bulletsInaGun [8] = Random.Range (3, cc.gun_8bul_num + 1);
			cc.gun_8bul_power_multiplier = cc.gun_8bul_num / cc.bulletsInaGun [8];
		}
		float[] up = { cc.gun_0_up_force, cc.gun_1_up_force, cc.gun_2_up_force, cc.gun_3_up_force, cc.gun_4_up_force, cc.gun_5_up_force, cc.gun_6_up_force,
			cc.gun_7_up_force, cc.gun_8_up_force * cc.gun_8bul_power_multiplier, cc.gun_9_up_force, cc.gun_10_up_force, cc.gun_11_up_force, cc.gun_12_up_force, cc.gun_13_up_force };
		float[] fw = { cc.gun_0_fw_force, cc.gun_1_fw_force, cc.gun_2_fw_force, cc.gun_3_fw_force, cc.gun_4_fw_force, cc.gun_5_fw_force, cc.gun_6_fw_force,
			cc.gun_7_fw_force, cc.gun_8_fw_force * cc.gun_8bul_power_multiplier, cc.gun_9_fw_force, cc.gun_10_fw_force, cc.gun_11_fw_force, cc.gun_12_fw_force, cc.gun_13_fw_force };
		float[] amp = { cc.gun_0_amp, cc.gun_1_amp, cc.gun_2_amp, cc.gun_3_amp, cc.gun_4_amp, cc.gun_5_amp, cc.gun_6_amp,
			cc.gun_7_amp, cc.gun_8_amp, cc.gun_9_amp, cc.gun_10_amp, cc.gun_11_amp, cc.gun_12_amp, cc.gun_13_amp };
		float[] reload = { cc.gun_0_reload_speed, cc.gun_1_reload_speed, cc.gun_2_reload_speed, 100f, cc.gun_4_reload_speed, cc.gun_5_reload_speed, cc.gun_6_reload_speed,
			cc.gun_7_reload_speed, 100f, 100f, 100f, 100f, cc.gun_12_reload_speed, cc.gun_13_reload_speed };
		// Gun 8's count is this run's bulletsInaGun [8].
		int[] bullets = { cc.gun_0bul_num, cc.gun_1bul_num, cc.gun_2bul_num, cc.gun_3bul_num, cc.gun_4bul_num, cc.gun_5bul_num, cc.gun_6bul_num,
			cc.gun_7bul_num, cc.bulletsInaGun [8], cc.gun_9bul_num, cc.gun_10bul_num, cc.gun_11bul_num, cc.gun_12bul_num, cc.gun_13bul_num };
		int g = cc.selectedGun;
		cc.gunForce = up [g];
		cc.gunForceX = fw [g];
		cc.gun_amplification_value = amp [g];
		gunReloadSpeed = reload [g] * 0.01f;
		reloadCircle.gameObject.SetActive (false);
		// The clip of this run's HUD, all loaded, on the gun's panel.
		cc.bulletSpritesListRef = new List<GameObject> ();
		for (int i = 0; i < bullets [g]; i++) {
			GameObject bullet = (GameObject)Instantiate (bulletFab);
			bullet.transform.SetParent (gunImageHolder.transform.parent, false);
			cc.bulletSpritesListRef.Add (bullet);
		}
	}

	// Each slot starts the run with the reuses of the goodie selected for it; an empty slot (-1) has none and is greyed.
	void Set_Goodie_Slots () {
		cc.how_many_times_has_used_nukes_in_current_launch = 0;
		goodie1Lifes = Goodie_Reuses (cc.goodie1BTNSelected);
		goodie2Lifes = Goodie_Reuses (cc.goodie2BTNSelected);
		goodie3Lifes = Goodie_Reuses (cc.goodie3BTNSelected);
		goodie4Lifes = Goodie_Reuses (cc.goodie4BTNSelected);
		goodie1LifesTXT.text = goodie1Lifes.ToString ();
		goodie4LifesTXT.text = goodie4Lifes.ToString ();
		goodie1LifesTXT.gameObject.SetActive (goodie1Lifes > 0);
		goodie4LifesTXT.gameObject.SetActive (goodie4Lifes > 0);
		goodieIcon1.color = goodie1Lifes > 0 ? Color.white : new Color (1f, 1f, 1f, 0.3f);
		goodieIcon2.color = goodie2Lifes > 0 ? Color.white : new Color (1f, 1f, 1f, 0.3f);
		goodieIcon3.color = goodie3Lifes > 0 ? Color.white : new Color (1f, 1f, 1f, 0.3f);
		goodieIcon4.color = goodie4Lifes > 0 ? Color.white : new Color (1f, 1f, 1f, 0.3f);
	}

	// Goodie ids as the shop numbers them: jetpacks 0,7,8,9,10; boosters 1 (cape), 4 (matches), 6 (shield),
	// 3 (critical bullets), 2 (extended clip); the nuke 5; chest bombs 11,12,13.
	int Goodie_Reuses (int which) {
		switch (which) {
		case 0: return cc.jetpack_1_number_of_reuses;
		case 7: return cc.jetpack_2_number_of_reuses;
		case 8: return cc.jetpack_3_number_of_reuses;
		case 9: return cc.jetpack_4_number_of_reuses;
		case 10: return cc.jetpack_5_number_of_reuses;
		case 11: return cc.chestbomb_1_number_of_reuses;
		case 12: return cc.chestbomb_2_number_of_reuses;
		case 13: return cc.chestbomb_3_number_of_reuses;
		case 5: return cc.number_of_nukes_owned; // consumable: one nuke per use
		case 1: return cc.booster_1_reuses;
		case 4: return cc.booster_2_reuses;
		case 6: return 1; // the shield reads no reuse count and runs once per launch
		case 3: return cc.booster_4_reuses;
		case 2: return cc.booster_5_reuses;
		}
		return 0;
	}

	// Enabled by GameInfoController.Late_Start once the scene references are found.
	void Update () {
		if (cc.unit != null) {
			SetWordsOnDistanceBox ();
		}
		// The circle a shot shows runs down at the gun's reload speed per second; the gun may fire again once it is gone.
		if (reloadCircle.gameObject.activeSelf) {
			reloadCircle.fillAmount -= Time.deltaTime * gunReloadSpeed;
			if (reloadCircle.fillAmount <= 0f) {
				reloadCircle.gameObject.SetActive (false);
				AudioController.control.Play_Gun_Reload_Sound ();
			}
		}
	}

	public void SetWordsOnDistanceBox () {
		distance.text = (cc.unit.transform.position.x + cc.distanceOffsetter90000).ToString ("n0") + "m";
	}

	/// <summary>
	/// A tap on a goodie slot: uses the goodie `which` if goodies are allowed (in flight) and the slot has a life
	/// left, taking one life. A timed goodie still running ignores the tap; its routine greys the slot at the end.
	/// </summary>
	public void ClickedUseGoodie (int which, int slot) {
		if (!allowedToUseGoodies) {
			return;
		}
		UnitScript unit = cc.unitScriptRef;
		GameLevelController glc = cc.GameLevelControllerScriptRef;

		if (slot == 1) {
			if (goodie1Lifes < 1 || unit.rocketActivated) {
				return;
			}
			int jetpack;
			if (which == 0) {
				jetpack = 1;
				cc.current_jetpack_x_max_speed = cc.jetpack_1_x_max_speed;
				cc.current_jetpack_y_max_speed = cc.jetpack_1_y_max_speed;
			} else if (which == 7) {
				jetpack = 2;
				cc.current_jetpack_x_max_speed = cc.jetpack_2_x_max_speed;
				cc.current_jetpack_y_max_speed = cc.jetpack_2_y_max_speed;
			} else if (which == 8) {
				jetpack = 3;
				cc.current_jetpack_x_max_speed = cc.jetpack_3_x_max_speed;
				cc.current_jetpack_y_max_speed = cc.jetpack_3_y_max_speed;
			} else if (which == 9) {
				jetpack = 4;
				cc.current_jetpack_x_max_speed = cc.jetpack_4_x_max_speed;
				cc.current_jetpack_y_max_speed = cc.jetpack_4_y_max_speed;
			} else if (which == 10) {
				jetpack = 5;
				cc.current_jetpack_x_max_speed = cc.jetpack_5_x_max_speed;
				cc.current_jetpack_y_max_speed = cc.jetpack_5_y_max_speed;
			} else {
				return;
			}
			goodie1Lifes--;
			goodie1LifesTXT.text = goodie1Lifes.ToString ();
			unit.UseRocket (jetpack);
			Social_Controller.control.First_Jetpack_Achiv ();
		} else if (slot == 2) {
			// Use_Chest_Bomb reads the selection, blows it, takes the slot's life and greys the slot.
			if (goodie2Lifes < 1 || which < 11 || which > 13) {
				return;
			}
			unit.which_chest_bomb_selected = which - 10;
			glc.Use_Chest_Bomb ();
		} else if (slot == 3) {
			if (goodie3Lifes < 1 || which != 5) {
				return;
			}
			goodie3Lifes--;
			cc.number_of_nukes_owned--;
			unit.Use_Nuke_Goodie ();
			Social_Controller.control.Use_Nuke_Achiv ();
			if (goodie3Lifes <= 0) {
				goodieIcon3.color = new Color (1f, 1f, 1f, 0.3f);
			}
		} else if (slot == 4) {
			if (goodie4Lifes < 1) {
				return;
			}
			if (which == 1) {
				if (glc.lightness_enabled) {
					return;
				}
				unit.UseGoodieLightness ();
			} else if (which == 4) {
				unit.UseGoodieSetOnFire ();
				Social_Controller.control.Use_Matches_Achiv ();
			} else if (which == 6) {
				glc.Start_Shield_Timer (true);
			} else if (which == 3) {
				if (cc.critical_bullets_currently_active) {
					return;
				}
				glc.UseStrongBulletsGoodie ();
			} else if (which == 2) {
				unit.Reload_Bullets ();
			} else {
				return;
			}
			goodie4Lifes--;
			goodie4LifesTXT.text = goodie4Lifes.ToString ();
			// Matches and the clip have no routine of their own to grey the slot once it is empty.
			if (goodie4Lifes <= 0 && (which == 4 || which == 2)) {
				goodieIcon4.color = new Color (1f, 1f, 1f, 0.3f);
				goodie4LifesTXT.gameObject.SetActive (false);
			}
		}
	}

	public void ClickRestartGame () {
		AudioController.control.clickMenuSound ();
		cc.fade.DoFade ("restart");
		cc.fade.hints_open ();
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
