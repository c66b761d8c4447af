// In flight — the gun, steering, goodies used from the HUD slots, and the flight tutorials.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InFlightTests
{
	const float Mass = 4f; // the character's body (play/Prefabs.cs)
	static readonly Color Grey = new Color(1f, 1f, 1f, 0.3f);

	// A fresh game; `save` changes the player's saved choices, and a restart starts a run with them.
	static GameInfoController Begin(Action<GameInfoController> save)
	{
		GameInfoController cc = Game.Start(Directory.CreateTempSubdirectory().FullName, 1, SystemLanguage.English);
		cc.first_shoot_explained = true;
		if (save != null) { save(cc); Game.Restart(); }
		Assert.True(Game.Ready);
		return Game.cc;
	}

	// Steps the game (no automatic player) for that much game time.
	static void Steps(float seconds)
	{
		float end = Time.time + seconds;
		while (Time.time < end) Game.Step();
	}

	static UnitScript Fly(float seconds)
	{
		Game.Launch();
		Steps(seconds);
		return Game.cc.unitScriptRef;
	}

	static void TapCharacter(UnitScript us)
	{
		us.clickedUnitButtonToShoot(true);
		us.clickedUnitButtonToShoot(false);
	}

	static Vector2 Screen(Vector3 world) { return Camera.main.WorldToScreenPoint(world); }

	static string LastSound() { return AndroidNativeAudio.Played.Count == 0 ? "" : AndroidNativeAudio.Played[AndroidNativeAudio.Played.Count - 1]; }

	static void AssertNear(float expected, float actual, string what)
	{
		Assert.True(Math.Abs(expected - actual) < 0.01f + Math.Abs(expected) * 1e-4f, what + ": expected " + expected + ", got " + actual);
	}

	// A tap on the character in flight fires the gun: one bullet faded, the recoil throws it up, the gun
	// sound; every bullet gone, the empty-clip sound; a bullets pickup loads one again.
	[Fact]
	public void Gun_TapFiresRecoilsEmptiesAndAPickupReloads()
	{
		GameInfoController cc = Begin(null);
		UnitScript us = Fly(0.6f);
		Assert.True(us.rb.velocity.y < 0f);
		int count = cc.bulletSpritesListRef.Count;
		Vector2 v = us.rb.velocity;

		TapCharacter(us);
		Assert.Equal(Grey, cc.bulletSpritesListRef[count - 1].GetComponent<Image>().color);
		Assert.Equal(2, us.remainingBulletCounter);
		Assert.EndsWith("gunSound_1.wav", LastSound());
		AssertNear(v.x + (cc.gunForceX + us.gunForceBenifit) / Mass, us.rb.velocity.x, "recoil x");
		AssertNear((cc.gunForce + Math.Abs(v.y) * (4f + cc.gun_amplification_value)) / Mass, us.rb.velocity.y, "recoil y");

		for (int i = 1; i < count; i++) TapCharacter(us);
		Assert.All(cc.bulletSpritesListRef, b => Assert.Equal(Grey, b.GetComponent<Image>().color));
		TapCharacter(us);
		Assert.EndsWith("empty_clip.wav", LastSound());

		// A bullets pickup put in the character's way, as Spawn_Pickup puts one.
		GameObject bag = cc.GameLevelControllerScriptRef.enemy_7.First(b => !b.activeSelf);
		Enemy_7Script item = bag.GetComponent<Enemy_7Script>();
		bag.transform.position = us.transform.position;
		item.col.enabled = true;
		item.whichOneCurrently = 1;
		bag.SetActive(true);
		Steps(0.05f);
		Assert.Equal(Color.white, cc.bulletSpritesListRef[0].GetComponent<Image>().color);
		Assert.Equal(count, us.remainingBulletCounter);
		TapCharacter(us);
		Assert.EndsWith("gunSound_1.wav", LastSound());
		Assert.Empty(EngineHost.Exceptions);
	}

	// Holding a finger draws the aim line to it and nudges the character toward it each physics step;
	// letting go hides the line. With a jetpack burning, the character flies toward the finger and faces it.
	[Fact]
	public void Steering_HoldDrawsTheLineNudgesAndTheJetpackFliesToTheFinger()
	{
		GameInfoController cc = Begin(c => c.goodie1BTNSelected = 10);
		UnitScript us = Fly(0.4f);
		Vector3 ahead = us.transform.position + new Vector3(6f, 0f, 0f);
		Vector3 x0 = us.transform.position;
		float vx = us.rb.velocity.x, t0 = Time.time;
		Game.Touch(TouchPhase.Began, Screen(ahead));
		Game.Step();
		Assert.True(us.controlling);
		for (int i = 0; i < 20; i++) { Game.Touch(TouchPhase.Stationary, Screen(ahead)); Game.Step(); }
		Assert.True(us.lr.enabled);
		Assert.True(us.clickCircle.activeSelf);
		// The aim point is where the finger is (the camera follows within the frame).
		Vector3 finger = Camera.main.ScreenToWorldPoint(Screen(ahead));
		Assert.True(Vector2.Distance(finger, us.mousePos) < 0.5f, "aim " + us.mousePos + " finger " + finger);
		AssertNear(us.mousePos.x, us.lr.GetPosition(1).x, "line end");
		AssertNear(us.mousePos.x, us.clickCircle.transform.position.x, "circle");
		// Beyond what its speed carried it: about 0.032 units per 4 ms physics step toward the finger.
		float nudge = us.transform.position.x - x0.x - vx * (Time.time - t0);
		Assert.True(nudge > 0.5f, "nudge " + nudge);
		Game.Touch(TouchPhase.Ended, Screen(ahead));
		Game.Step();
		Input.ClearTouches();
		Assert.False(us.controlling);
		Assert.False(us.lr.enabled);
		Assert.False(us.clickCircle.activeSelf);

		// The strongest jetpack: a finger above pulls the character up.
		cc.GUIScriptRef.ClickedUseGoodie(10, 1);
		Assert.True(us.rocketActivated);
		Vector3 above = us.transform.position + new Vector3(0.5f, 8f, 0f);
		float vy = us.rb.velocity.y;
		Game.Touch(TouchPhase.Began, Screen(above));
		Game.Step();
		for (int i = 0; i < 15; i++) { Game.Touch(TouchPhase.Stationary, Screen(above)); Game.Step(); }
		Assert.True(us.rb.velocity.y > vy + 5f, "vy " + vy + " -> " + us.rb.velocity.y);
		float facing = Mathf.Atan2(us.mousePos.y - us.transform.position.y, us.mousePos.x - us.transform.position.x) * Mathf.Rad2Deg;
		Assert.True(Math.Abs(((facing - us.transform.eulerAngles.z) % 360f + 540f) % 360f - 180f) < 10f, "faces " + us.transform.eulerAngles.z + " not " + facing);
		Input.ClearTouches();
		Assert.Empty(EngineHost.Exceptions);
	}

	// Each goodie, pressed in its HUD slot in flight, does what its routine does and takes one life.
	// Each row fills the four slots (jetpack, chest bomb, nuke, booster; -1 = empty) and presses them in turn.
	[Theory]
	[InlineData(0, 11, 5, 1)]
	[InlineData(7, 12, -1, 4)]
	[InlineData(8, 13, -1, 6)]
	[InlineData(9, -1, -1, 3)]
	[InlineData(10, -1, -1, 2)]
	public void Goodies_EachSlotUsesItsGoodieAndALife(int jet, int bomb, int nuke, int booster)
	{
		GameInfoController cc = Begin(c =>
		{
			c.goodie1BTNSelected = jet; c.goodie2BTNSelected = bomb; c.goodie3BTNSelected = nuke; c.goodie4BTNSelected = booster;
			c.number_of_nukes_owned = 2;
		});
		GUIScript gui = cc.GUIScriptRef;
		GameLevelController glc = cc.GameLevelControllerScriptRef;
		UnitScript us = Fly(0.5f);
		Assert.True(gui.allowedToUseGoodies);

		// Slot 1: jetpack n (ids 0, 7, 8, 9, 10).
		int n = jet == 0 ? 1 : jet - 5;
		float[] power = { cc.jetpack_1_power, cc.jetpack_2_power, cc.jetpack_3_power, cc.jetpack_4_power, cc.jetpack_5_power };
		float[] xmax = { cc.jetpack_1_x_max_speed, cc.jetpack_2_x_max_speed, cc.jetpack_3_x_max_speed, cc.jetpack_4_x_max_speed, cc.jetpack_5_x_max_speed };
		float[] ymax = { cc.jetpack_1_y_max_speed, cc.jetpack_2_y_max_speed, cc.jetpack_3_y_max_speed, cc.jetpack_4_y_max_speed, cc.jetpack_5_y_max_speed };
		int lives = gui.goodie1Lifes;
		Assert.True(lives >= 1);
		gui.ClickedUseGoodie(jet, 1);
		Assert.True(us.rocketActivated && us.rocketObj.activeSelf);
		Assert.Equal("jetpackAnimation_" + n, us.rocketObj.GetComponent<Animator>().CurrentState);
		Assert.Equal(power[n - 1], us.jetpackStrength);
		Assert.Equal(xmax[n - 1], cc.current_jetpack_x_max_speed);
		Assert.Equal(ymax[n - 1], cc.current_jetpack_y_max_speed);
		Assert.Equal(lives - 1, gui.goodie1Lifes);

		// Slot 2: chest bomb n (ids 11, 12, 13) blows now.
		if (bomb >= 0)
		{
			float[] fw = { cc.chestbomb_1_fw_power, cc.chestbomb_2_fw_power, cc.chestbomb_3_fw_power };
			float[] up = { cc.chestbomb_1_up_power, cc.chestbomb_2_up_power, cc.chestbomb_3_up_power };
			Vector2 v = us.rb.velocity;
			lives = gui.goodie2Lifes;
			gui.ClickedUseGoodie(bomb, 2);
			AssertNear((fw[bomb - 11] + Math.Abs(v.x) * 4f) / Mass, us.rb.velocity.x, "chest bomb x");
			AssertNear((up[bomb - 11] + Math.Abs(v.y) * 4f) / Mass, us.rb.velocity.y, "chest bomb y");
			Assert.Equal(-1, us.which_chest_bomb_selected);
			Assert.Equal(Grey, gui.goodieIcon2.color);
			Assert.Equal(lives - 1, gui.goodie2Lifes);
		}

		// Slot 3: the nuke (id 5): a push scaled by height, the unit untouchable, one nuke spent.
		if (nuke >= 0)
		{
			Vector2 v = us.rb.velocity;
			float y = us.transform.position.y;
			gui.ClickedUseGoodie(nuke, 3);
			AssertNear((cc.nuke_fw_power + Math.Abs(v.x) * 4f) / Mass, us.rb.velocity.x, "nuke x");
			AssertNear((cc.nuke_up_power * Mathf.Lerp(1f, 0.1f, y * 0.001f) + Math.Abs(v.y) * 4f) / Mass, us.rb.velocity.y, "nuke y");
			Assert.Equal(1, cc.how_many_times_has_used_nukes_in_current_launch);
			Assert.False(us.GetComponent<CircleCollider2D>().enabled);
			Assert.False(cc.allowed_to_spawn_enemies);
			Assert.Equal(1, gui.goodie3Lifes);
			Assert.Equal(1, cc.number_of_nukes_owned);
		}

		// Slot 4: the booster.
		{
			Vector2 v = us.rb.velocity;
			lives = gui.goodie4Lifes;
			int fires = cc.number_of_times_got_on_fire;
			if (booster == 2) TapCharacter(us); // spend a bullet for the clip to load
			gui.ClickedUseGoodie(booster, 4);
			Assert.Equal(lives - 1, gui.goodie4Lifes);
			Assert.Equal((lives - 1).ToString(), gui.goodie4LifesTXT.text);
			switch (booster)
			{
				case 1: // the cape: lighter, a forward kick, falls capped at 2.8
					Assert.True(glc.lightness_enabled && us.cape.gameObject.activeSelf);
					AssertNear((50f + v.x * 4f) / Mass, us.rb.velocity.x, "cape x");
					Steps(1f);
					Assert.True(us.rb.velocity.y >= -2.8f - 0.2f, "cape fall " + us.rb.velocity.y);
					break;
				case 4: // matches: on fire, with a forward kick
					Assert.True(us.isOnFire && us.fire.gameObject.activeSelf);
					AssertNear((Math.Abs(v.x) * 4f + 120f) / Mass, us.rb.velocity.x, "fire x");
					AssertNear(v.y, us.rb.velocity.y, "fire y");
					Assert.Equal(fires + 1, cc.number_of_times_got_on_fire);
					break;
				case 6: // the shield
					Assert.True(us.shield_active && us.shield_representation.gameObject.activeSelf);
					Assert.Contains("shield activated", Debug.History.Skip(Game.SceneLogStart));
					break;
				case 3: // critical bullets: a shot pushes harder forward
					Assert.True(cc.critical_bullets_currently_active);
					AssertNear(cc.gunForceX * cc.booster_4_buller_power_multiplier * 0.01f, us.gunForceBenifit, "critical");
					break;
				case 2: // the extended clip loads the bullet back
					Assert.Equal(Color.white, cc.bulletSpritesListRef[cc.bulletSpritesListRef.Count - 1].GetComponent<Image>().color);
					Assert.Equal(1, us.remainingBulletCounter);
					break;
			}
		}

		// The jetpack burns out after its time plus the blinking, and its empty slot is greyed.
		Steps(new[] { cc.jetpack_1_time_active, cc.jetpack_2_time_active, cc.jetpack_3_time_active, cc.jetpack_4_time_active, cc.jetpack_5_time_active }[n - 1] + 3f);
		Assert.False(us.rocketActivated);
		Assert.Equal(Grey, gui.goodieIcon1.color);
		Assert.Empty(EngineHost.Exceptions);
	}

	// The first-shoot tutorial stops the falling character and asks for a tap on it; that shot ends it and
	// starts the moving tutorial, which a tap outside ends; both are remembered in the save.
	[Fact]
	public void Tutorials_ShowEndAndAreRemembered()
	{
		string data = Directory.CreateTempSubdirectory().FullName;
		GameInfoController cc = Game.Start(data, 1, SystemLanguage.English);
		Assert.False(cc.first_shoot_explained);
		Game.Launch();
		GameLevelController glc = cc.GameLevelControllerScriptRef;
		UnitScript us = cc.unitScriptRef;
		float end = Time.time + 20f;
		while (glc.tut_window == null && Time.time < end) Game.Step();
		Assert.NotNull(glc.tut_window);
		Assert.True(us.rb.isKinematic);
		Assert.True(us.currently_explaining_moving_tutorial);
		Assert.Equal("Tap the turtle to shoot!", glc.tut_window.GetComponent<Child>().child.GetComponent<Text>().text);
		Vector2 fall = cc.remember_velocity_before_first_shoot_tutorial;
		Assert.True(fall.y < -10f);

		TapCharacter(us);
		Assert.True(cc.first_shoot_explained);
		Assert.False(glc.tut_window.activeSelf);
		Steps(0.6f);
		Assert.True(glc.tut_window.activeSelf);
		Assert.Equal("Tap outside the turtle to control its speed!", glc.tut_window.GetComponent<Child>().child.GetComponent<Text>().text);
		Assert.True(us.rb.isKinematic);
		Assert.True(us.doing_shoot_tutorial_so_dont_move_character);
		Vector3 held = us.transform.position;
		Steps(1f);
		Assert.Equal(held, us.transform.position);

		Game.Touch(TouchPhase.Began, Screen(us.transform.position + new Vector3(4f, 1f, 0f)));
		Game.Step();
		Input.ClearTouches();
		Steps(0.1f);
		Assert.False(us.currently_explaining_moving_tutorial);
		Assert.False(us.rb.isKinematic);
		Assert.False(us.doing_shoot_tutorial_so_dont_move_character);
		Assert.True(glc.tut_window == null);
		Assert.True(glc.tapobj == null);
		Assert.NotEqual(held, us.transform.position);

		// Remembered: the next start loads it, and its flight shows no tutorial.
		cc = Game.Start(data, 1, SystemLanguage.English);
		Assert.True(cc.first_shoot_explained);
		Fly(6f);
		Assert.Null(cc.GameLevelControllerScriptRef.tut_window);
		Assert.False(cc.unitScriptRef.currently_explaining_moving_tutorial);
		Assert.Empty(EngineHost.Exceptions);
	}

	// Ground spikes put where the character is, as SpawnUnit names them.
	static void SpikesAt(UnitScript us)
	{
		GameObject spikes = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("enemies/enemy_4/enemy_4"), us.transform.position, Quaternion.identity);
		spikes.name = "enemy_4";
	}

	// Rules: a slot is used only in flight, only while it has lives, one life per use; an empty slot starts
	// greyed; a goodie still burning ignores the tap; the last life greys the slot. Signed in, a jetpack, the
	// nuke and the matches report their achievements; a refused tap reports nothing.
	[Fact]
	public void Rules_LivesAreUsedUpOnePerUseAndOnlyInFlight()
	{
		GameInfoController cc = Begin(c => { c.goodie1BTNSelected = 0; c.goodie3BTNSelected = 5; c.number_of_nukes_owned = 1; c.goodie4BTNSelected = 4; });
		GUIScript gui = cc.GUIScriptRef;
		Assert.True(cc.Logged_In);
		Social.ReportedProgress.Clear();
		Assert.Equal(Grey, gui.goodieIcon2.color); // nothing selected in slot 2
		Assert.Equal(0, gui.goodie2Lifes);
		Assert.Equal(cc.booster_2_reuses, gui.goodie4Lifes);
		Assert.Equal(3, gui.goodie4Lifes);

		// Before the launch the character sits in the launcher: no goodie.
		gui.ClickedUseGoodie(4, 4);
		Assert.Equal(3, gui.goodie4Lifes);
		Assert.False(cc.unitScriptRef.isOnFire);
		Assert.Empty(Social.ReportedProgress);

		UnitScript us = Fly(0.5f);
		for (int i = 2; i >= 0; i--)
		{
			gui.ClickedUseGoodie(4, 4);
			Assert.Equal(i, gui.goodie4Lifes);
		}
		Assert.Equal(3, cc.number_of_times_got_on_fire);
		Assert.Equal(Grey, gui.goodieIcon4.color);
		Assert.False(gui.goodie4LifesTXT.gameObject.activeSelf);
		Assert.True(Social.ReportedProgress.Remove("ACHIEVEMENT_ID_USE_MATCHES"));
		Vector2 v = us.rb.velocity;
		gui.ClickedUseGoodie(4, 4);
		Assert.Equal(3, cc.number_of_times_got_on_fire);
		Assert.Equal(v, us.rb.velocity);
		Assert.DoesNotContain("ACHIEVEMENT_ID_USE_MATCHES", Social.ReportedProgress.Keys);

		// Two jetpacks in the slot: a tap while one burns is ignored.
		gui.goodie1Lifes = 2;
		gui.ClickedUseGoodie(0, 1);
		Assert.True(Social.ReportedProgress.Remove("ACHIEVEMENT_ID_FIRST_JETPACK"));
		gui.ClickedUseGoodie(0, 1);
		Assert.Equal(1, gui.goodie1Lifes);
		Assert.DoesNotContain("ACHIEVEMENT_ID_FIRST_JETPACK", Social.ReportedProgress.Keys);

		// The last nuke greys its slot; the nukes owned go down with it.
		gui.ClickedUseGoodie(5, 3);
		Assert.Equal(0, gui.goodie3Lifes);
		Assert.Equal(0, cc.number_of_nukes_owned);
		Assert.Equal(Grey, gui.goodieIcon3.color);
		Assert.True(Social.ReportedProgress.Remove("ACHIEVEMENT_ID_USE_NUKE"));
		gui.ClickedUseGoodie(5, 3);
		Assert.Equal(1, cc.how_many_times_has_used_nukes_in_current_launch);
		Assert.DoesNotContain("ACHIEVEMENT_ID_USE_NUKE", Social.ReportedProgress.Keys);
		Assert.Empty(EngineHost.Exceptions);
	}

	// Rules: the shield turns one deadly hit into a bounce and is spent by it (the next hit kills); unused, it
	// runs out after its tuned time and six blinks.
	[Fact]
	public void Rules_ShieldAbsorbsOneDeadlyHitThenRunsOut()
	{
		GameInfoController cc = Begin(c => c.goodie4BTNSelected = 6);
		UnitScript us = Fly(0.5f);
		cc.GUIScriptRef.ClickedUseGoodie(6, 4);
		Assert.True(us.shield_active);
		Vector2 v = us.rb.velocity;
		SpikesAt(us);
		Steps(0.02f);
		Assert.False(us.dead);
		Assert.False(cc.gameOver);
		Assert.False(us.shield_active);
		Assert.False(us.shield_representation.gameObject.activeSelf);
		Assert.Equal(Grey, cc.GUIScriptRef.goodieIcon4.color);
		Assert.Contains("shield deactivated", Debug.History.Skip(Game.SceneLogStart));
		Assert.True(us.rb.velocity.y > 0.9f * (cc.e_2bounc_up + Math.Abs(v.y) * 4f) / Mass, "bounce " + us.rb.velocity + " from " + v);
		SpikesAt(us);
		Steps(0.02f);
		Assert.True(us.dead && cc.gameOver);

		cc = Begin(c => c.goodie4BTNSelected = 6);
		cc.booster_3_shield_active_time = 0.5f;
		us = Fly(0.5f);
		cc.GUIScriptRef.ClickedUseGoodie(6, 4);
		Steps(0.4f);
		Assert.True(us.shield_active);
		Steps(0.1f + 2.4f + 0.3f);
		Assert.False(us.shield_active);
		Assert.Equal(Grey, cc.GUIScriptRef.goodieIcon4.color);
		Assert.Empty(EngineHost.Exceptions);
	}

	// Rules: the jetpack pushes toward the finger only below its tuned speeds: no forward push above the x cap,
	// no upward push above the y cap.
	[Fact]
	public void Rules_JetpackPushesOnlyBelowItsSpeedCaps()
	{
		float[] vx = new float[2], vy = new float[2];
		for (int run = 0; run < 2; run++)
		{
			GameInfoController cc = Begin(c => c.goodie1BTNSelected = 10);
			if (run == 1) { cc.jetpack_5_x_max_speed = 1f; cc.jetpack_5_y_max_speed = 1f; }
			UnitScript us = Fly(0.4f);
			cc.GUIScriptRef.ClickedUseGoodie(10, 1);
			Vector2 v0 = us.rb.velocity;
			for (int i = 0; i < 30; i++)
			{
				Game.Touch(i == 0 ? TouchPhase.Began : TouchPhase.Stationary, Screen(us.transform.position + new Vector3(6f, 6f, 0f)));
				Game.Step();
			}
			Input.ClearTouches();
			vx[run] = us.rb.velocity.x - v0.x;
			vy[run] = us.rb.velocity.y;
			Assert.Empty(EngineHost.Exceptions);
		}
		Assert.True(vx[0] > 5f, "free x gain " + vx[0]);
		AssertNear(0f, vx[1], "capped x gain");
		Assert.True(vy[0] > 5f, "free vy " + vy[0]);
		Assert.True(vy[1] < 1.5f, "capped vy " + vy[1]);
	}

	// Rules: the recoil is the selected gun's push (up, plus 4x the fall speed and its amplification when falling;
	// forward); a slow gun waits for its reload circle; the bazooka sends three small rockets; a shot while
	// falling faster than 200 is a nice shot.
	[Fact]
	public void Rules_RecoilReloadRocketsAndNiceShotByGun()
	{
		GameInfoController cc = Begin(c => c.selectedGun = 4);
		Assert.Equal(cc.gun_4_up_force, cc.gunForce);
		Assert.Equal(cc.gun_4bul_num, cc.bulletSpritesListRef.Count);
		UnitScript us = Fly(0.6f);
		Vector2 v = us.rb.velocity;
		Assert.True(v.y < 0f);
		TapCharacter(us);
		AssertNear(v.x + cc.gun_4_fw_force / Mass, us.rb.velocity.x, "rifle x");
		AssertNear((cc.gun_4_up_force + Math.Abs(v.y) * (4f + cc.gun_4_amp)) / Mass, us.rb.velocity.y, "rifle y falling");
		// The rifle reloads slowly: the next tap can't shoot until the circle has run down.
		Assert.True(cc.GUIScriptRef.reloadCircle.gameObject.activeSelf);
		TapCharacter(us);
		Assert.Contains("cant_shoot", LastSound());
		Assert.Equal(2, us.remainingBulletCounter);
		Steps(1f / (cc.gun_4_reload_speed * 0.01f) + 0.1f);
		Assert.False(cc.GUIScriptRef.reloadCircle.gameObject.activeSelf);
		Assert.EndsWith("reloadSound_5.wav", LastSound());
		us.rb.velocity = new Vector2(us.rb.velocity.x, 5f); // rising: no amplification
		TapCharacter(us);
		AssertNear((cc.gun_4_up_force + 5f * 4f) / Mass, us.rb.velocity.y, "rifle y rising");
		Assert.Equal(3, us.remainingBulletCounter);

		cc = Begin(c => c.selectedGun = 12);
		us = Fly(0.6f);
		us.rb.velocity = new Vector2(us.rb.velocity.x, -250f);
		TapCharacter(us);
		Assert.Equal(3, cc.cameraFollowRef.GetComponentsInChildren<Transform>(true).Count(t => t.name == "smallrocket"));
		Assert.Equal(1, us.niceShot);
		Assert.Contains(AudioController.control.nice_shot_sound, us.unit_soundsource.Played);
		AssertNear((cc.gun_12_up_force + 250f * (4f + cc.gun_12_amp)) / Mass, us.rb.velocity.y, "bazooka y");
		Assert.Empty(EngineHost.Exceptions);
	}

	// Rules: every run starts with the selected gun's tuned clip, all loaded, also after a restart; an automatic gun
	// (the Uzi) fires every automaticGunSpeed seconds while the character is held, and stops when it is let go.
	[Fact]
	public void Rules_EachRunStartsWithTheGunsFullClipAndAnAutomaticGunFiresWhileHeld()
	{
		GameInfoController cc = Begin(c => c.selectedGun = 3);
		Assert.Equal(cc.gun_3bul_num, cc.bulletSpritesListRef.Count);
		Assert.All(cc.bulletSpritesListRef, b => Assert.Equal(Color.white, b.GetComponent<Image>().color));
		UnitScript us = Fly(0.5f);
		us.clickedUnitButtonToShoot(true);
		Steps(2.5f);
		us.clickedUnitButtonToShoot(false);
		Steps(1.5f);
		Assert.Equal(3, cc.bulletSpritesListRef.Count(b => b.GetComponent<Image>().color == Grey));
		Assert.Equal(4, us.remainingBulletCounter);

		Game.Restart();
		cc = Game.cc;
		Assert.Equal(cc.gun_3bul_num, cc.bulletSpritesListRef.Count);
		Assert.All(cc.bulletSpritesListRef, b => Assert.Equal(Color.white, b.GetComponent<Image>().color));
		Assert.Equal(1, cc.unitScriptRef.remainingBulletCounter);
		Assert.Empty(EngineHost.Exceptions);
	}

	// Rules: the Street Sweeper brings 3 to gun_8bul_num bullets a run, and its push is multiplied by
	// gun_8bul_num / count; a shot from a clip of 3 to 5 plays the boost sound.
	[Fact]
	public void Rules_TheStreetSweepersClipChangesPerRunAndFewerBulletsPushHarder()
	{
		GameInfoController cc = Begin(c => c.selectedGun = 8);
		for (int run = 0; run < 10 && cc.bulletsInaGun[8] > 5; run++) { Game.Restart(); cc = Game.cc; } // a boosted count
		int count = cc.bulletsInaGun[8];
		Assert.InRange(count, 3, 5);
		Assert.Equal(count, cc.bulletSpritesListRef.Count);
		Assert.Equal(cc.gun_8bul_num / count, cc.gun_8bul_power_multiplier);
		Assert.Equal(cc.gun_8_up_force * cc.gun_8bul_power_multiplier, cc.gunForce);
		UnitScript us = Fly(0.6f);
		Vector2 v = us.rb.velocity;
		int sounds = AndroidNativeAudio.Played.Count;
		TapCharacter(us);
		AssertNear(v.x + cc.gun_8_fw_force * cc.gun_8bul_power_multiplier / Mass, us.rb.velocity.x, "sweeper x");
		Assert.Contains(AndroidNativeAudio.Played.Skip(sounds), p => p.EndsWith("boostSound.wav"));
		Assert.Empty(EngineHost.Exceptions);
	}

	// Rules of a run's slots: the chest bomb chosen for slot 2 is armed, so a stall on the ground blows it (once, with
	// the slot's life) instead of ending the run; the nukes are counted per launch; when critical bullets end, a shot
	// pushes forward as before them.
	[Fact]
	public void Rules_AStallUsesTheChosenChestBombNukesCountPerLaunchAndCriticalBulletsEnd()
	{
		GameInfoController cc = Begin(c => { c.goodie2BTNSelected = 11; c.goodie3BTNSelected = 5; c.number_of_nukes_owned = 2; c.goodie4BTNSelected = 3; });
		GUIScript gui = cc.GUIScriptRef;
		UnitScript us = Fly(0.5f);
		Assert.Equal(1, us.which_chest_bomb_selected);
		us.transform.position = new Vector3(us.transform.position.x, 0.5f, 0f);
		us.rb.velocity = Vector2.zero;
		Game.Step();
		Assert.False(cc.gameOver);
		Assert.True(us.rb.velocity.magnitude > 10f);
		Assert.Equal(-1, us.which_chest_bomb_selected);
		Assert.Equal(0, gui.goodie2Lifes);
		Assert.Equal(Grey, gui.goodieIcon2.color);

		gui.ClickedUseGoodie(3, 4);
		Assert.True(us.gunForceBenifit > 0f);
		Steps(cc.booster_4_active_time + 2.4f + 0.2f);
		Assert.False(cc.critical_bullets_currently_active);
		Assert.Equal(0f, us.gunForceBenifit);

		gui.ClickedUseGoodie(5, 3);
		Assert.Equal(1, cc.how_many_times_has_used_nukes_in_current_launch);
		Game.Restart();
		Assert.Equal(0, Game.cc.how_many_times_has_used_nukes_in_current_launch);
		Assert.Empty(EngineHost.Exceptions);
	}
}
