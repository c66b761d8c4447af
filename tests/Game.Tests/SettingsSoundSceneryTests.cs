/*
 * Drives the running game through the test host to check the settings panel, the music and log-in
 * choices, giving up, sound loading and playback, the game-over capture and share, the scenery and
 * sky, letter spacing, the developer testing switches and the cheat buttons. Each test starts from
 * an empty temporary save folder with Game.Start and moves time on with Game.Step or Steps. A
 * scene reload is seen as a change in Game.SceneLogStart, which RestartWith and WaitForNewScene
 * both poll. Several tests end by asserting that EngineHost.Exceptions stayed empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The settings panel, sound, screenshot and share, scenery, the developer modes and RemoveDuplicates.
public class SettingsSoundSceneryTests
{
	/// <summary>
	/// Each call makes a new empty folder, so a test starts with no save file and its writes never
	/// reach another test.
	/// </summary>
	static string NewDir() { return Directory.CreateTempSubdirectory().FullName; }

	/// <summary>
	/// Advances n frames; an n of zero or less steps nothing.
	/// </summary>
	static void Steps(int n) { for (int i = 0; i < n; i++) Game.Step(); }

	// Restarts the level as the game-over window's restart does and, once the new scene has read the tuning file again
	// (CameraFollow.Start), sets the developer switches there, as a changed tuning file would have.
	static GameInfoController RestartWith(Action<GameInfoController> tuning)
	{
		// The scene counter before the click; the loop below waits for it to change and gives up
		// after 300 frames.
		int scene = Game.SceneLogStart;
		Game.cc.GUIScriptRef.ClickRestartGame();
		for (int i = 0; i < 300 && Game.SceneLogStart == scene; i++) Game.Step();
		// One extra frame after the switch lets the new scene finish its first update. If the loop
		// ran out at 300 frames, the tuning is applied to whatever Game.cc is at that point.
		Game.Step();
		tuning(Game.cc);
		return Game.cc;
	}

	static void WaitForNewScene(int scene, float seconds)
	{
		// The deadline is wall-clock time, which Time.timeScale does not affect, so the wait still
		// ends when the scene never changes; callers compare SceneLogStart themselves afterwards.
		float end = Time.realtimeSinceStartup + seconds;
		while (Game.SceneLogStart == scene && Time.realtimeSinceStartup < end) Game.Step();
	}

	// ---- 1. the settings panel ----

	[Fact]
	public void Settings_panel_pauses_shows_translated_texts_and_its_buttons_work()
	{
		// A French start, so the panel's texts are checked in translation rather than as English
		// defaults.
		GameInfoController cc = Game.Start(NewDir(), 1, SystemLanguage.French);
		GUIScript gui = cc.GUIScriptRef;
		Settings s = gui.settingsScript;
		Assert.False(s.gameObject.activeSelf);

		gui.clickSettings(true);
		Game.Step();
		Assert.True(s.gameObject.activeSelf);
		// Opening the panel pauses the game by setting timeScale to 0; closing it at the end
		// restores cc.gameTimeScale, not 1.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("Paramètres", s.settings.text);
		Assert.Equal("Couper la musique", s.musicofftxt.text);
		Assert.Equal("Se déconnecter", s.logintxt.text);
		Assert.Equal("Crédits", s.credits_btn_txt.text);
		Assert.True(s.give_up_btn.gameObject.activeSelf);
		Assert.False(s.credits_script_ref.gameObject.activeSelf);

		// The music button toggles. Turning it off destroys the music source, which Unity then
		// reports as null, and relabels the button; turning it on creates the source again with
		// the game track.
		s.Clicked_Music_Button();
		Game.Step();
		Assert.False(cc.music_activated);
		Assert.True(cc.musicSoundSource == null);
		Assert.Equal("Activer la musique", s.musicofftxt.text);
		s.Clicked_Music_Button();
		Assert.True(cc.music_activated);
		Assert.True(cc.musicSoundSource.clip == AudioController.control.musicTrack_game);

		// Log-in also toggles, and Logged_In and Auto_Sign_In flip together each time.
		s.Clicked_Log_In();
		Assert.False(cc.Logged_In);
		Assert.False(cc.Auto_Sign_In);
		Assert.Equal("Se connecter", s.logintxt.text);
		s.Clicked_Log_In();
		Assert.True(cc.Logged_In);
		Assert.True(cc.Auto_Sign_In);
		Assert.Equal("Se déconnecter", s.logintxt.text);

		s.Clicked_Credits();
		Assert.True(s.credits_script_ref.gameObject.activeSelf);
		Assert.Equal("Crédits", s.credits_script_ref.credits_title_txt.text);
		s.credits_script_ref.Clicked_Back();
		Assert.False(s.credits_script_ref.gameObject.activeSelf);

		// The debug toggle is checked against its starting value, so the test holds whatever value
		// the fresh save begins with.
		bool debug = cc.allowed_to_show_debug;
		s.Clicked_Show_Hide_Debug_Buttons();
		Assert.Equal(!debug, cc.allowed_to_show_debug);
		s.Clicked_Show_Hide_Debug_Buttons();
		Assert.Equal(debug, cc.allowed_to_show_debug);

		gui.clickSettings(false);
		Assert.False(s.gameObject.activeSelf);
		Assert.Equal(cc.gameTimeScale, Time.timeScale);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void The_music_choice_is_saved_and_the_next_start_plays_no_music_after_turning_it_off()
	{
		// The same folder serves all three starts, so each start loads the save left by the one
		// before.
		string dir = NewDir();
		GameInfoController cc = Game.Start(dir, 1, SystemLanguage.English);
		cc.GUIScriptRef.clickSettings(true);
		Game.Step();
		cc.GUIScriptRef.settingsScript.Clicked_Music_Button();
		Assert.False(cc.music_activated);

		// The choice made by the button alone, with no explicit Save, survives the restart, and
		// the launch then creates no music source.
		cc = Game.Start(dir, 2, SystemLanguage.English);
		Assert.False(cc.music_activated);
		Game.Launch();
		Assert.True(cc.musicSoundSource == null);
		cc.GUIScriptRef.clickSettings(true);
		Game.Step();
		Assert.Equal("Enable music", cc.GUIScriptRef.settingsScript.musicofftxt.text);
		// Turning the music back on here must also persist, as the third start checks.
		cc.GUIScriptRef.settingsScript.Clicked_Music_Button();

		cc = Game.Start(dir, 3, SystemLanguage.English);
		Assert.True(cc.music_activated);
	}

	[Fact]
	public void Giving_up_mid_flight_ends_the_run_as_a_game_over_that_pays_and_saves()
	{
		string dir = NewDir();
		GameInfoController cc = Game.Start(dir, 1, SystemLanguage.English);
		// Launching and then stepping 20 frames puts the character in flight before the player
		// gives up.
		Game.Launch();
		Steps(20);
		Assert.False(cc.gameOver);
		int gold = cc.playerGold;

		cc.GUIScriptRef.clickSettings(true);
		Game.Step();
		// Giving up ends the run at once, closes the panel and restores the game's time scale
		// instead of leaving it paused.
		cc.GUIScriptRef.settingsScript.Clicked_Give_Up();
		Assert.True(cc.gameOver);
		Assert.False(cc.GUIScriptRef.settingsScript.gameObject.activeSelf);
		Assert.Equal(cc.gameTimeScale, Time.timeScale);
		Steps(60);

		Assert.True(cc.GUIScriptRef.gameOverWindow.activeSelf);
		// Distance as the game counts it: x position plus the offsetter field, truncated to an
		// int. The run's earnings, the last entry of cash_made_on_every_run, must be at least that
		// distance.
		int distance = (int)(cc.unit.transform.position.x + cc.distanceOffsetter90000);
		int earned = cc.cash_made_on_every_run[cc.cash_made_on_every_run.Count - 1];
		Assert.True(earned >= distance && distance > 0);
		Assert.Equal(gold + earned, cc.playerGold);
		// A fresh start from the same folder shows that the paid gold was saved.
		Assert.Equal(cc.playerGold, Game.Start(dir, 2, SystemLanguage.English).playerGold);
	}

	// ---- 2. sound ----

	[Fact]
	public void Sounds_are_loaded_for_the_selected_gun_launcher_and_character_and_played_when_the_scripts_call_them()
	{
		GameInfoController cc = Game.Start(NewDir(), 1, SystemLanguage.English);
		// The selections are changed in memory and then the level restarts, so loading picks the
		// gun at index 3 (files gunSound_4_*) and character 2 (the cat voices).
		cc.selectedGun = 3;
		cc.unitSelected = 2;
		// Clears the fake native audio's records of loaded and played files, so only the loads
		// from this restart are seen.
		AndroidNativeAudio.ResetForTest();
		Game.Restart();
		cc = Game.cc;

		var files = new List<string>(AndroidNativeAudio.Files.Values);
		foreach (string f in new[] { "menu_click.wav", "hitGround1.wav", "gunSounds/gunSound_4_1.wav", "gunSounds/gunSound_4_3.wav",
			"cannon_sounds/power_1.wav", "voices/cat/voice_5.wav", "voices/cat/death_1.wav", "voices/cat/launch_1.wav", "potatohead_2.wav" })
			Assert.Contains("Android_Native_Audio/" + f, files);
		Assert.DoesNotContain("Android_Native_Audio/gunSounds/gunSound_1.wav", files);
		// This clip's name carries its path URL-encoded, with the slash written as %2f.
		Assert.EndsWith("cannon_sounds%2fpower_3.wav", AudioController.control.black_knight_cannon_shoot_sound.name);
		Assert.Equal(5, cc.unitScriptRef.voice_sounds.Length);

		Game.Launch();
		// Launch order: the cannon's power sound plays first, then the character's launch voice.
		// Afterwards power_1 is no longer among the loaded files.
		Assert.Equal("Android_Native_Audio/cannon_sounds/power_1.wav", AndroidNativeAudio.Played[0]);
		Assert.Equal("Android_Native_Audio/voices/cat/launch_1.wav", AndroidNativeAudio.Played[1]);
		Assert.DoesNotContain("Android_Native_Audio/cannon_sounds/power_1.wav", AndroidNativeAudio.Files.Values);
		Assert.True(Game.RunUntilGameOver(120f));
		Assert.Contains(AndroidNativeAudio.Played, p => p.StartsWith("Android_Native_Audio/hitGround"));
		Assert.Contains(AndroidNativeAudio.Played, p => p.StartsWith("Android_Native_Audio/gunSounds/gunSound_4_"));
		// Once the run reaches game over, the newest played entry is the menu click.
		Assert.Equal("Android_Native_Audio/menu_click.wav", AndroidNativeAudio.Played[AndroidNativeAudio.Played.Count - 1]);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void The_fly_sound_and_the_enemies_sounds_follow_the_characters_speed()
	{
		GameInfoController cc = Game.Start(NewDir(), 1, SystemLanguage.English);
		Game.Launch();
		Steps(10);
		UnitScript us = cc.unitScriptRef;

		// Pitch 1 + 0.005 per unit of speed, at most 1.9; the volume eases toward speed * 0.05 - 0.6.
		us.rb.velocity = new Vector2(30f, 0f);
		Game.Step();
		// At speed 30 the pitch is 1 + 30 * 0.005 = 1.15, compared to two decimals.
		Assert.Equal(1f + us.rb.velocity.magnitude * 0.005f, us.flySoundSource.pitch, 2);
		float volume = us.flySoundSource.volume;
		us.rb.velocity = new Vector2(400f, 0f);
		Steps(10);
		// At speed 400, 1 + 400 * 0.005 = 3 would exceed the cap, so the pitch sits at 1.9. The
		// volume moves toward 400 * 0.05 - 0.6 = 19.4 but must stay at most 1.
		Assert.Equal(1.9f, us.flySoundSource.pitch, 3);
		Assert.True(us.flySoundSource.volume > volume && us.flySoundSource.volume <= 1f);

		// An enemy's sound is heard only when the character passes faster than 60 as it spawns.
		GameObject fab = Resources.Load<GameObject>("enemies/enemy_17/enemy_17");
		us.rb.velocity = new Vector2(70f, 0f);
		// This enemy spawns 40 ahead while the speed is 70, above the 60 threshold. It keeps full
		// volume even though the speed drops before the asserts.
		GameObject fast = (GameObject)UnityEngine.Object.Instantiate(fab, us.transform.position + new Vector3(40f, 0f, 0f), Quaternion.identity);
		Game.Step();
		us.rb.velocity = new Vector2(20f, 0f);
		// The second enemy spawns while the speed is 20, below the threshold, so it stays silent.
		GameObject slow = (GameObject)UnityEngine.Object.Instantiate(fab, us.transform.position + new Vector3(40f, 0f, 0f), Quaternion.identity);
		Game.Step();
		Assert.Equal(1f, fast.GetComponent<AudioSource>().volume);
		Assert.Equal(0f, slow.GetComponent<AudioSource>().volume);
	}

	// ---- 3. screenshot and share ----

	[Fact]
	public void The_game_over_background_is_frozen_and_sharing_writes_a_screen_sized_png_and_sends_it()
	{
		string dir = NewDir();
		GameInfoController cc = Game.Start(dir, 1, SystemLanguage.English);
		Game.Launch();
		Steps(20);
		cc.GUIScriptRef.clickSettings(true);
		// Giving up is the quickest way to the game-over window, whose frozen background is
		// checked next.
		cc.GUIScriptRef.settingsScript.Clicked_Give_Up();
		Steps(10);

		// Freeze_Image: a half-size capture of the blurred main camera, which is then switched off; the automated
		// small preview writes no file.
		Texture2D frozen = cc.gameOverScriptRef.freeze_panel.GetComponent<Image>().sprite.texture;
		// Half of the 1920 by 1080 capture that the share writes below.
		Assert.Equal(960, frozen.width);
		Assert.Equal(540, frozen.height);
		Assert.False(cc.cameramain.enabled);
		Assert.False(cc.cameramain.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled);
		// The capture's render texture is let go: the camera draws to the screen again once re-enabled.
		Assert.Null(cc.cameramain.targetTexture);
		Assert.Null(RenderTexture.active);
		HiResScreenShots shots = cc.GUIScriptRef.GetComponent<HiResScreenShots>();
		Sprite preview = shots.myScreenShot.GetComponent<Image>().sprite;
		// The automated preview is 576 pixels wide, smaller than the share capture that later
		// replaces it.
		Assert.Equal(576, preview.texture.width);
		string png = Path.Combine(dir, "SUPER_TOSS_THE_TURTLE.png");
		Assert.False(File.Exists(png));

		// Clears the record of Android calls so that only the share's calls are checked.
		AndroidJavaObject.Calls.Clear();
		shots.ClickShareScreen();
		Steps(3);
		byte[] bytes = File.ReadAllBytes(png);
		// PNG check: the first signature byte is 0x89, and bytes 16 to 19 and 20 to 23 hold the
		// big-endian width and height from the IHDR chunk.
		Assert.Equal(0x89, bytes[0]);
		Assert.Equal(1920, (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19]);
		Assert.Equal(1080, (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23]);
		Assert.Equal(1920, shots.myScreenShot.GetComponent<Image>().sprite.texture.width);
		// The replaced preview and its texture are released.
		Assert.True(preview == null && preview.texture == null);
		// The share passes a file URI of the saved png to Android and starts an activity.
		Assert.Contains("android.net.Uri.parse(file://" + png + ")", AndroidJavaObject.Calls);
		Assert.Contains(AndroidJavaObject.Calls, c => c.EndsWith(".startActivity(android.content.Intent)") || c.Contains("startActivity"));

		// Once a shot is saved, later shares send the same file without taking a new picture.
		File.Delete(png);
		shots.ClickShareScreen();
		Steps(3);
		// The file was deleted before this second share and does not reappear, so no new picture
		// was written.
		Assert.False(File.Exists(png));
		Assert.Empty(EngineHost.Exceptions);
	}

	// ---- 4. scenery ----

	[Fact]
	public void In_flight_the_ground_recycles_the_mountains_drift_the_sky_stars_shake_and_camera_follow()
	{
		GameInfoController cc = Game.Start(NewDir(), 1, SystemLanguage.English);
		GroundAndSky g = cc.GroundAndSkyRef;
		Assert.Equal(1, cc.levelSelected);
		Assert.Equal("l1_ground_1", g.ground1_sr.sprite.name);
		Assert.Equal("l1_bg_1", g.MOUNTAINS_sr[0].sprite.name);
		Assert.StartsWith("l1_bg_2", g.MOUNTAINS_sr[1].sprite.name);
		// The ground tiles sit one tile width, 20.48 units, apart.
		Assert.Equal(20.48f, g.ground2.transform.position.x - g.ground1.transform.position.x, 2);
		// The tuned parallax value is scaled by 0.01; for example, a tuning of 10 gives a speed of
		// 0.1.
		Assert.Equal(cc.mountain_parallax_lvl_1 * 0.01f, g.mountainsParallaxSpeed);
		float ground1 = g.ground1.transform.position.x;
		Assert.Equal(Vector3.zero, ShakeScript.control.transform.localPosition);

		CannonScript cannon = cc.cannonRef.GetComponent<CannonScript>();
		// Released with the bar at its top, which gives the fast, high flight the recycling, stars
		// and shake checks below rely on.
		Game.Launch(() => cannon.powerBarMaskStrengthRef.rect.height > 98f);
		Steps(20);
		Vector3 camLocal = cc.cameramain.transform.localPosition;
		Steps(40);
		Assert.NotEqual(camLocal, cc.cameramain.transform.localPosition);

		// One physics step: the mountains move by the tuned share of the camera's move.
		float cam = cc.cameramain.transform.position.x, m0 = g.MOUNTAINS[0].transform.position.x;
		EngineHost.Step();
		float dCam = cc.cameramain.transform.position.x - cam, dM = g.MOUNTAINS[0].transform.position.x - m0;
		Assert.True(dCam > 0.1f);
		// Both deltas come from the same step: a camera move of 2 with a speed of 0.1 should move
		// the mountains 0.2, compared to one decimal.
		Assert.Equal(dCam * g.mountainsParallaxSpeed, dM, 1);

		// The tile left behind jumps to the far end of the row.
		Steps(20);
		Assert.True(g.ground1.transform.position.x > ground1 + 60f);
		// After recycling, ground1 sits one tile past ground3, the tile that was at the far end of
		// the row.
		Assert.Equal(g.ground3.transform.position.x + 20.48f, g.ground1.transform.position.x, 1);

		// The sky is between its first two bands; the stars and the space tint come above 600.
		float y = cc.cameramain.transform.position.y;
		ColorSegment a = g.colorSegments[0], b = g.colorSegments[1];
		// The camera is still low, between band 0 and band 1, so the bottom colour is interpolated
		// linearly by the camera's height across that span.
		Color sky = Color.Lerp(a.botColor, b.botColor, (y - a.altitude) / (b.altitude - a.altitude));
		Assert.Equal(sky.b, g.SkyMaterial.GetColor("_Color").b, 2);
		StarsScript stars = cc.cameramain.GetComponentInChildren<StarsScript>();
		Assert.False(stars.GetComponent<MeshRenderer>().enabled);
		UnitScript us = cc.unitScriptRef;
		us.transform.position = new Vector3(us.transform.position.x, 1100f, 0f);
		us.rb.velocity = new Vector2(45f, 0f);
		Game.Step();
		MeshRenderer mr = stars.GetComponent<MeshRenderer>();
		Assert.True(mr.enabled);
		// At y 1100 the tint alpha is (1100 - 700) * 0.003 - 0.9 = 0.3, measured from the
		// character's height after the step.
		Assert.Equal((us.transform.position.y - 700f) * 0.003f - 0.9f, mr.material.GetColor("_TintColor").a, 2);

		// Faster than 35 the camera shakes, by at most 0.2 * 10 on each axis.
		us.transform.position = new Vector3(us.transform.position.x, 30f, 0f);
		Steps(30);
		Vector3 shake = ShakeScript.control.transform.localPosition;
		// The speed is still about 45 from the step above, over the threshold of 35, and the
		// offsets must be positive and at most 0.2 * 10 = 2.
		Assert.True(shake.x > 0f && shake.y > 0f && shake.x <= 2f && shake.y <= 2f);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void Each_of_the_five_level_themes_sets_its_own_sprites_parallax_clouds_and_sky()
	{
		GameInfoController cc = Game.Start(NewDir(), 1, SystemLanguage.English);
		cc.distanceRecord = 1000;
		float[] parallax = { cc.mountain_parallax_lvl_1, cc.mountain_parallax_lvl_2, cc.mountain_parallax_lvl_3, cc.mountain_parallax_lvl_4, cc.mountain_parallax_lvl_5 };
		// The arrays are indexed by theme number minus one; themes 3 and 4 share a cloud sprite,
		// as do themes 2 and 5.
		float[] lowestCloud = { 16, 12, 16, 16, 23 };
		string[] clouds = { "l1_cloud_1", "l2_cloud_1", "l3_cloud_1", "l3_cloud_1", "l2_cloud_1" };
		var seen = new HashSet<int>();
		for (int tries = 0; tries < 120 && seen.Count < 5; tries++)
		{
			// Reload the level until the roll has given every theme (35/20/20/15/10 %).
			while (cc.fade.gameObject.activeSelf) Game.Step();
			int scene = Game.SceneLogStart;
			cc.GUIScriptRef.ClickRestartGame();
			WaitForNewScene(scene, 5f);
			// A few frames let the new level set its sprites and sky before the checks.
			Steps(12);
			cc = Game.cc;
			GroundAndSky g = cc.GroundAndSkyRef;
			int n = cc.levelSelected;
			seen.Add(n);
			Assert.Equal("l" + n + "_ground_1", g.ground1_sr.sprite.name);
			Assert.Equal("l" + n + "_ground_1", g.ground3_sr.sprite.name);
			foreach (SpriteRenderer m in g.MOUNTAINS_sr) Assert.StartsWith("l" + n + "_bg_", m.sprite.name);
			Assert.Equal(parallax[n - 1] * 0.01f, g.mountainsParallaxSpeed);
			Assert.Equal(lowestCloud[n - 1], g.clouds_lowest_possible_y_pos);
			Assert.Equal(clouds[n - 1], g.cloudSprites[0].name);
			Assert.StartsWith("l" + n + "_bush_", g.treesAndBushes_sr[0].sprite.name);
			List<ColorSegment> bands = new[] { g.colorSegments, g.colorSegmentsLVL_2, g.colorSegmentsLVL_3, g.colorSegmentsLVL_4, g.colorSegmentsLVL_5 }[n - 1];
			float y = cc.cameramain.transform.position.y;
			// The sky's top colour (_Color2) is checked in red and green only, interpolated
			// between the theme's first two bands by camera height.
			Color sky = Color.Lerp(bands[0].topColor, bands[1].topColor, (y - bands[0].altitude) / (bands[1].altitude - bands[0].altitude));
			Color got = g.SkyMaterial.GetColor("_Color2");
			Assert.Equal(sky.r, got.r, 2);
			Assert.Equal(sky.g, got.g, 2);
		}
		Assert.Equal(5, seen.Count);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void The_sky_blends_between_the_two_bands_around_the_camera_and_keeps_its_colour_outside_them()
	{
		GameInfoController cc = Game.Start(NewDir(), 1, SystemLanguage.English);
		Game.Launch();
		Steps(20);
		cc.GUIScriptRef.clickSettings(true);
		cc.GUIScriptRef.settingsScript.Clicked_Give_Up();
		Steps(5);
		GroundAndSky g = cc.GroundAndSkyRef;
		List<ColorSegment> s = g.colorSegments;
		Transform cam = cc.cameramain.transform;

		// Moves the camera to height y, steps twice so the sky update sees it, and returns the
		// bottom colour.
		Func<float, Color> skyAt = y =>
		{
			cam.position = new Vector3(cam.position.x, y, cam.position.z);
			Steps(2);
			return g.SkyMaterial.GetColor("_Color");
		};
		// A quarter of the way from band 0 (-100) to band 1 (300).
		Color c = skyAt(0f);
		// The fraction comes from (0 - (-100)) / (300 - (-100)) = 100 / 400 = 0.25.
		Color want = Color.Lerp(s[0].botColor, s[1].botColor, 0.25f);
		Assert.Equal(want.r, c.r, 3); Assert.Equal(want.g, c.g, 3); Assert.Equal(want.b, c.b, 3);
		Assert.Equal(Color.Lerp(s[0].topColor, s[1].topColor, 0.25f).b, g.SkyMaterial.GetColor("_Color2").b, 3);
		Assert.Equal(Mathf.Lerp(s[0].gradientScale, s[1].gradientScale, 0.25f), g.SkyMaterial.GetFloat("_Scale"), 3);
		// Exactly on band 1's altitude: band 1's own colours; half way to band 2.
		Assert.Equal(s[1].botColor.g, skyAt(300f).g, 3);
		// Half way at 750 puts band 2 at 1200: (750 - 300) / (1200 - 300) = 0.5.
		Assert.Equal(Color.Lerp(s[1].botColor, s[2].botColor, 0.5f).g, skyAt(750f).g, 3);
		// Below the first band or above the last, the sky keeps what it had.
		Color before = skyAt(750f);
		Assert.Equal(before, skyAt(-500f));
		Assert.Equal(before, skyAt(200000f));
	}

	[Fact]
	public void Letter_spacing_moves_each_glyph_by_its_place_in_the_line_around_the_alignment()
	{
		GameInfoController cc = Game.Start(NewDir(), 1, SystemLanguage.Spanish);
		Game.Launch();
		Steps(20);
		cc.GUIScriptRef.clickSettings(true);
		cc.GUIScriptRef.settingsScript.Clicked_Give_Up();
		Steps(5);
		// The game-over window's "distance reached" line (shown in languages other than English), spread by 10 hundredths of its 40 size: 4 per letter.
		Text text = cc.gameOverScriptRef.distanceReachedTXTTranslation;
		LetterSpacing spacing = text.GetComponent<LetterSpacing>();
		Assert.True(text.gameObject.activeInHierarchy);
		// Two lines of 2 and 3 letters plus the break make 6 characters, so the mesh below has 24
		// vertices.
		text.text = "ab\ncde";
		text.fontSize = 40;
		spacing.spacing = 10f;

		// As the UI builds the mesh: four vertices per character, the line break's included.
		var expected = new Dictionary<TextAnchor, float[]> {
			{ TextAnchor.MiddleLeft, new[] { 0f, 4f, 0f, 0f, 4f, 8f } },
			{ TextAnchor.LowerCenter, new[] { -2f, 2f, 0f, -4f, 0f, 4f } },
			{ TextAnchor.UpperRight, new[] { -4f, 0f, 0f, -8f, -4f, 0f } } };
		// Each letter moves by its index in its line times 4, shifted by the alignment. Left
		// alignment starts at 0. Centre alignment subtracts half the line's spread, so "ab" gets
		// -2 and 2 and "cde" gets -4, 0 and 4. Right alignment ends at 0. The break's quad stays
		// at 0.
		foreach (var e in expected)
		{
			text.alignment = e.Key;
			var verts = new List<UIVertex>();
			// Vertex i starts at x = i, so each expected value is the position minus the index.
			for (int i = 0; i < 6 * 4; i++) verts.Add(new UIVertex { position = new Vector3(i, 0f, 0f) });
			spacing.ModifyVertices(verts);
			for (int i = 0; i < verts.Count; i++) Assert.Equal(i + e.Value[i / 4], verts[i].position.x, 4);
		}

		// A truncated mesh (fewer quads than characters) is spread as far as it goes.
		var shortMesh = new List<UIVertex>();
		// Ten vertices: two full quads and part of a third.
		for (int i = 0; i < 2 * 4 + 2; i++) shortMesh.Add(new UIVertex { position = Vector3.zero });
		spacing.ModifyVertices(shortMesh);
		// The alignment is still UpperRight from the loop, where "b" has an offset of 0; vertex 9,
		// in the partial third quad, stays at 0.
		Assert.Equal(0f, shortMesh[4].position.x);
		Assert.Equal(0f, shortMesh[9].position.x);
		text.alignment = TextAnchor.MiddleLeft;
		spacing.ModifyVertices(shortMesh);
		// Offsets add to the positions already there: "b" was at 0 after the right-aligned pass
		// and gains 4 under left alignment.
		Assert.Equal(4f, shortMesh[4].position.x);

		// A disabled effect leaves the mesh alone.
		spacing.enabled = false;
		var same = new List<UIVertex> { new UIVertex { position = Vector3.one }, new UIVertex(), new UIVertex(), new UIVertex() };
		spacing.ModifyVertices(same);
		Assert.Equal(Vector3.one, same[0].position);
	}

	// ---- 5. developer modes ----

	[Fact]
	public void The_testing_switches_fire_the_launcher_steer_the_jetpack_zoom_out_and_spawn_no_enemies()
	{
		Game.Start(NewDir(), 1, SystemLanguage.English);
		GameInfoController cc = RestartWith(t =>
		{
			t.automatic_cannon_shooting_at_100_percent = true;
			t.automatic_jetpack_testing = true;
			t.zoom_out_for_testing = true;
			t.disable_all_enemies_spawn_for_testing = true;
		});
		// Waits up to 400 frames for the launcher to fire on its own, seen as a speed above 5,
		// with no touches sent.
		for (int i = 0; i < 400 && cc.unitScriptRef.rb.velocity.magnitude < 5f; i++) Game.Step();
		UnitScript us = cc.unitScriptRef;
		Assert.True(us.rb.velocity.x > 5f);
		Steps(30);

		// Nobody touched the screen: the launcher fired itself and the jetpack test aims 3 right and 2 up.
		Assert.True(us.controlling);
		Assert.True(us.lr.enabled);
		// A precision of 0 compares the aim point to whole units.
		Assert.Equal(us.transform.position.x + 3f, us.mousePos.x, 0);
		Assert.Equal(us.transform.position.y + 2f, us.mousePos.y, 0);
		// The zoom-out switch sets the follow camera's minimum zoom to 18.
		Assert.Equal(18f, cc.cameraFollowRef.minZoom);
		// With spawning disabled, every active-enemy slot is null, either empty or destroyed.
		Assert.All(cc.active_enemies, e => Assert.True(e == null));
		Assert.Empty(EngineHost.Exceptions);
	}

	/// <summary>
	/// The rows cover both stop rules. Type 1 restarts while the player is poor and stops when the
	/// player already has 10,000,000 gold. Type 2 restarts with no grinding time recorded and stops
	/// when 400 is already recorded.
	/// </summary>
	[Theory]
	[InlineData(1, false, 0, true)]
	[InlineData(1, true, 0, false)]
	[InlineData(2, false, 0, true)]
	[InlineData(2, false, 400, false)]
	public void The_cash_collector_restarts_runs_until_its_stop_rule_then_shows_the_result(int type, bool rich, int grinding, bool restarts)
	{
		Game.Start(NewDir(), 1, SystemLanguage.English);
		GameInfoController cc = RestartWith(t =>
		{
			t.automatic_cash_collecting = true;
			t.automatic_cash_collecting_type = type;
			t.total_grinding_time = grinding;
			if (rich) t.playerGold = 10000000;
		});
		for (int i = 0; i < 400 && cc.unitScriptRef.rb.velocity.magnitude < 5f; i++) Game.Step();
		Assert.True(cc.unitScriptRef.rb.velocity.x > 5f);
		int scene = Game.SceneLogStart;
		Steps(30);
		cc.GUIScriptRef.clickSettings(true);
		cc.GUIScriptRef.settingsScript.Clicked_Give_Up();
		// Under automatic collecting, giving up does not open the game-over window right away.
		Assert.False(cc.GUIScriptRef.gameOverWindow.activeSelf);

		WaitForNewScene(scene, 4f);
		// A changed scene counter within 4 seconds means the collector restarted the run.
		Assert.Equal(restarts, Game.SceneLogStart != scene);
		if (!restarts)
		{
			Text result = cc.GUIScriptRef.debug_text;
			Assert.True(cc.GUIScriptRef.gameOverWindow.activeSelf);
			Assert.True(result.gameObject.activeSelf);
			Assert.StartsWith(type == 1 ? "Amount of time it took to grind until something purchasable appeared:\n"
				: "Amount of cash made in 5 minutes:\n$", result.text);
			// Stopping shows the result and resets the grinding total to 0.
			Assert.Equal(0, cc.total_grinding_time);
		}
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void The_automatic_gun_fires_while_falling_low_ahead_of_the_start()
	{
		Game.Start(NewDir(), 1, SystemLanguage.English);
		GameInfoController cc = RestartWith(t => t.automatic_shooting_gun_for_testing = true);
		Game.Launch();
		UnitScript us = cc.unitScriptRef;
		int bullets = us.remainingBulletCounter;
		// Waits up to 600 frames for the bullet counter to change, which marks the first automatic
		// shot.
		for (int i = 0; i < 600 && us.remainingBulletCounter == bullets; i++) Game.Step();
		Assert.True(us.remainingBulletCounter > bullets);
		Assert.True(us.transform.position.x > 10f && us.transform.position.y < 10f);
		// The gun aims level with the character: the aim's y equals the character's y to whole
		// units.
		Assert.Equal(us.transform.position.y, us.mousePos.y, 0);
	}

	[Fact]
	public void The_cheat_buttons_add_cash_and_shells_and_delete_the_save_only_when_shown()
	{
		string dir = NewDir();
		GameInfoController cc = Game.Start(dir, 1, SystemLanguage.English);
		// A fresh save starts with the debug buttons hidden; the settings toggle shows them.
		Assert.False(cc.allowed_to_show_debug);
		cc.GUIScriptRef.clickSettings(true);
		cc.GUIScriptRef.settingsScript.Clicked_Show_Hide_Debug_Buttons();
		GUI.Click("Add +$100,000");
		GUI.Click("Add +100 Shells");
		// The step after the clicks lets the buttons' drawing pass act on them.
		Game.Step();
		Assert.Equal(100000, cc.playerGold);
		Assert.Equal(100, cc.playerShells);

		cc.distanceRecord = 500;
		// Saved first, so the delete has a record of 500 to remove; the fresh start below confirms
		// it is gone.
		cc.Save();
		GUI.Click("DELETE SAVE");
		Steps(5);
		Assert.Equal(0, cc.playerGold);
		Assert.Equal(0, cc.playerShells);
		Assert.Equal(0, cc.distanceRecord);
		Assert.Equal(0f, Game.Start(dir, 2, SystemLanguage.English).distanceRecord);

		// Closed, the buttons are not drawn.
		cc = Game.cc;
		Assert.False(cc.allowed_to_show_debug);
		GUI.Click("Add +$100,000");
		Steps(2);
		// Clicked while hidden, no gold is added yet. The click stays pending and pays once the
		// toggle shows the buttons, as the 100000 after the next step shows.
		Assert.Equal(0, cc.playerGold);
		cc.GUIScriptRef.clickSettings(true);
		cc.GUIScriptRef.settingsScript.Clicked_Show_Hide_Debug_Buttons();
		Game.Step();
		Assert.Equal(100000, cc.playerGold);
	}

	// ---- 6. RemoveDuplicates ----

	[Fact]
	public void RemoveDuplicates_keeps_the_first_of_each_character_in_order()
	{
		// Case-sensitive, with "a" and "A" kept apart, and a space counts as a character. Empty
		// input gives an empty result, and null throws.
		Assert.Equal("ban", GameLevelController.RemoveDuplicates("banana"));
		Assert.Equal("aAb ", GameLevelController.RemoveDuplicates("aAb aAb "));
		Assert.Equal("", GameLevelController.RemoveDuplicates(""));
		Assert.ThrowsAny<Exception>(() => GameLevelController.RemoveDuplicates(null));
	}
}
