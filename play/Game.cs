// The host: sets up the device, builds the main scene, steps the engine and plays as a player would (tap to fire the
// launcher, hold to steer, tap the character to shoot, press the windows' buttons). Tests drive the game through it.
using System;
using System.IO;
using UnityEngine;

public static class Game
{
	public static GameInfoController cc { get { return GameInfoController.control; } }

	// Where the current scene's log lines start in Debug.History.
	public static int SceneLogStart;
	// Called with each new Debug line and each script exception while the host steps (Program prints them).
	public static Action<string> Log;
	static int s_Logged, s_Exceptions;

	// Resets the engine, sets the device (data folder, or the stand-in's default when null; language; a 1920x1080
	// phone), registers the prefabs, builds the scene and steps until the launcher waits for the player.
	// Returns the game's GameInfoController.
	public static GameInfoController Start(string dataDir, int seed, SystemLanguage language)
	{
		EngineHost.Reset();
		s_Logged = s_Exceptions = 0;
		s_Launched = false;
		UnityEngine.Random.InitState(seed);
		if (dataDir != null) Application.persistentDataPath = Path.GetFullPath(dataDir);
		Directory.CreateDirectory(Application.persistentDataPath);
		Application.systemLanguage = language;
		Screen.width = 1920;
		Screen.height = 1080;
		Screen.dpi = 440f;
		Prefabs.RegisterAll();
		EngineHost.SceneLoader = level => BuildScene();
		BuildScene();
		WaitUntilReady(20f);
		return cc;
	}

	static void BuildScene()
	{
		SceneLogStart = Debug.History.Count;
		Scene.Build();
	}

	// One frame, then the new log lines and exceptions go to Log.
	public static void Step()
	{
		EngineHost.Step();
		if (Log == null) return;
		for (; s_Logged < Debug.History.Count; s_Logged++) Log(Debug.History[s_Logged]);
		for (; s_Exceptions < EngineHost.Exceptions.Count; s_Exceptions++) Log("EXCEPTION " + EngineHost.Exceptions[s_Exceptions]);
	}

	public static void Run(float seconds)
	{
		float end = Time.realtimeSinceStartup + seconds;
		while (Time.realtimeSinceStartup < end) { Player(); Step(); }
	}

	// The launcher is ready for the player: the character finished its start-up, the enemies are loaded and the fade
	// has lifted. Windows shown at start are closed by the player on the way.
	public static bool Ready
	{
		get
		{
			return cc != null && cc.unitScriptRef != null && cc.cannonRef != null && cc.enemy_1 != null
				&& cc.fade != null && !cc.fade.gameObject.activeSelf && Time.timeSinceLevelLoad > 3f
				&& Debug.History.IndexOf("HAS HIT CACHE ENEMY", SceneLogStart) >= 0;
		}
	}

	public static bool WaitUntilReady(float maxSeconds)
	{
		float end = Time.realtimeSinceStartup + maxSeconds;
		while (!Ready && Time.realtimeSinceStartup < end) { Player(); Step(); }
		return Ready;
	}

	// ---- the player's hand ----

	public static void Touch(TouchPhase phase, Vector2 screen)
	{
		Input.SetTouches(new Touch { fingerId = 0, phase = phase, position = screen });
	}

	static Vector2 ScreenOf(Vector3 world) { return Camera.main.WorldToScreenPoint(world); }

	// Where the player puts a finger to fire the launcher: ahead and up of the barrel for cannons and the ballista
	// (the aim follows the finger), behind and below the string for the bow and the slingshot (the pull).
	public static Vector3 AimPoint()
	{
		GameObject l = cc.cannonRef;
		if (l.GetComponent<cannon_3Script>() != null) return new Vector3(-2f, 0f, 0f);
		if (l.GetComponent<cannon_5Script>() != null) return new Vector3(0f, 1.5f, 0f);
		return l.transform.position + new Vector3(4f, 4.5f, 0f);
	}

	// Touch down on the aim point, hold a third of a second (or until letGo says, as a player watching the power bar
	// would), release: the launcher fires as its script decides.
	public static void Launch(Func<bool> letGo = null)
	{
		if (!Ready) WaitUntilReady(20f);
		Vector2 p = ScreenOf(AimPoint());
		Touch(TouchPhase.Began, p);
		Step();
		for (int i = 0; letGo == null ? i < 20 : !letGo() && i < 600; i++) { Touch(TouchPhase.Moved, p); Step(); }
		Touch(TouchPhase.Ended, p);
		Step();
		Input.ClearTouches();
		Step();
		s_Launched = true;
		s_Steering = s_Lifting = false;
		s_NextSteer = s_NextShot = s_NextTap = Time.realtimeSinceStartup + 0.5f;
		s_GoodiesAt = Time.realtimeSinceStartup + 1.5f;
		s_GoodiesUsed = false;
	}

	static bool s_Launched, s_GoodiesUsed;
	static float s_GoodiesAt;
	static float s_NextSteer, s_SteerUntil, s_NextShot, s_NextTap, s_OverShown = -1f;
	static bool s_Steering;

	// True once the game-over window is up and its rewards have been paid and saved.
	public static bool GameOverDone
	{
		get
		{
			return cc != null && cc.GUIScriptRef != null && cc.GUIScriptRef.gameOverWindow.activeSelf
				&& s_OverShown >= 0f && Time.realtimeSinceStartup > s_OverShown + 1.5f;
		}
	}

	// Plays the run until the game-over window has paid out (or maxSeconds of game time pass).
	public static bool RunUntilGameOver(float maxSeconds)
	{
		s_OverShown = -1f;
		float end = Time.realtimeSinceStartup + maxSeconds;
		while (!GameOverDone && Time.realtimeSinceStartup < end) { Player(); Step(); }
		Input.ClearTouches();
		return GameOverDone;
	}

	// Presses the game-over window's restart: the game fades and reloads the level; the host rebuilds the scene.
	public static void Restart()
	{
		s_Launched = false;
		cc.GUIScriptRef.ClickRestartGame();
		float end = Time.realtimeSinceStartup + 5f;
		int start = SceneLogStart;
		while (SceneLogStart == start && Time.realtimeSinceStartup < end) Step();
		WaitUntilReady(20f);
	}

	// A tap: the finger goes down this frame and up the next.
	static bool s_Lifting;
	static Vector2 s_TapAt;
	public static void Tap(Vector2 screen)
	{
		Touch(TouchPhase.Began, screen);
		s_TapAt = screen;
		s_Lifting = true;
	}

	// What a player does this frame: press the OK of any window in the way, answer the tutorials and the game-over
	// "tap to continue", tap when caught (to fire the spare cannon, fill a captor's bar, or get spat out), steer
	// now and then, and fire the gun when falling low.
	public static void Player()
	{
		if (s_Lifting) { Touch(TouchPhase.Ended, s_TapAt); s_Lifting = false; return; }
		Input.ClearTouches();
		if (cc == null || cc.GUIScriptRef == null) return;
		GUIScript gui = cc.GUIScriptRef;
		float now = Time.realtimeSinceStartup;
		if (gui.gameOverWindow.activeSelf) { if (s_OverShown < 0f) s_OverShown = now; s_Steering = false; return; }
		if (gui.message_before_game_window.activeSelf && Time.timeSinceLevelLoad > 0.5f)
		{
			gui.message_before_game_window.GetComponent<Message_Before_Start_Script>().Clicked_Close_Window();
			return;
		}
		if (gui.explain_bow_window_scr.gameObject.activeSelf) { gui.explain_bow_window_scr.Clicked_Ok(); return; }
		UnitScript us = cc.unitScriptRef;
		GameLevelController glc = cc.GameLevelControllerScriptRef;
		if (us == null || glc == null || !s_Launched) return;

		// After the run ends the game waits for a tap before its window; the moving tutorial waits for one too;
		// a character caught (in the spare cannon, a captor, the saw) is freed by taps.
		bool ended = !glc.enabled;
		bool tutorialTap = us.currently_explaining_moving_tutorial && us.doing_shoot_tutorial_so_dont_move_character;
		bool firstShoot = !cc.first_shoot_explained && us.rb.isKinematic && glc.tut_window != null && glc.tut_window.activeSelf;
		bool caught = !cc.gameOver && !firstShoot && !tutorialTap
			&& (!us.gameObject.activeInHierarchy || us.rb.isKinematic || us.transform.parent != null);
		if (ended || tutorialTap || caught)
		{
			s_Steering = false;
			if (now < s_NextTap) return;
			s_NextTap = now + 0.3f;
			Vector3 c = Camera.main.transform.position;
			Tap(ScreenOf(ended || caught ? new Vector3(c.x + 3f, c.y + 3f, 0f) : us.transform.position + new Vector3(4f, 1f, 0f)));
			return;
		}
		// The first-shoot tutorial: tap the character to shoot.
		if (firstShoot)
		{
			us.clickedUnitButtonToShoot(true);
			us.clickedUnitButtonToShoot(false);
			return;
		}
		if (us.currently_explaining_moving_tutorial) return;

		// A second and a half into the flight, press each goodie slot that holds a goodie, once.
		if (!s_GoodiesUsed && now >= s_GoodiesAt)
		{
			s_GoodiesUsed = true;
			int[] selected = { cc.goodie1BTNSelected, cc.goodie2BTNSelected, cc.goodie3BTNSelected, cc.goodie4BTNSelected };
			for (int slot = 1; slot <= 4; slot++)
				if (selected[slot - 1] >= 0) gui.ClickedUseGoodie(selected[slot - 1], slot);
		}
		// Fire the gun when dropping fast near the ground.
		if (now >= s_NextShot && us.rb.velocity.y < -10f && us.transform.position.y < 10f)
		{
			us.clickedUnitButtonToShoot(true);
			us.clickedUnitButtonToShoot(false);
			s_NextShot = now + 1f;
		}
		// Hold a finger ahead of the character for half a second every three seconds.
		Vector2 steer = ScreenOf(us.transform.position + new Vector3(6f, 3f, 0f));
		if (!s_Steering && now >= s_NextSteer) { s_Steering = true; s_SteerUntil = now + 0.5f; Touch(TouchPhase.Began, steer); }
		else if (s_Steering && now < s_SteerUntil) Touch(TouchPhase.Stationary, steer);
		else if (s_Steering) { s_Steering = false; s_NextSteer = now + 3f; Touch(TouchPhase.Ended, steer); }
	}
}
