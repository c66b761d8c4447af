// The game's main scene, built in code: the objects the player would load, with the game's components and the
// inspector values and children that its scripts look up.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lays out the objects, components and references the game's scripts expect to find, so the game
/// can run without a scene file.
/// </summary>
public static class Scene
{
	// Builds the scene with every root asleep, then wakes the roots in order (GameInfoController first, since the
	// other singletons read it in their Awake).
	public static void Build()
	{
		// The order of the Add calls sets the order in which roots are filled and then woken.
		List<GameObject> roots = new List<GameObject>();

		// ---- progress, tuning and services ----
		GameObject gicRoot = Make.Root("GameInfoController", typeof(GameInfoController));
		GameInfoController gic = gicRoot.GetComponent<GameInfoController>();
		// Kept off, so only the regular windows show.
		gic.always_show_various_windows_for_translation_testing = false;
		gic.bulletsInaGun = new int[15];
		// Scene picks for the Street Sweeper: the most bullets a run can bring, and its push.
		gic.gun_8bul_num = 10; gic.gun_8_fw_force = 60; gic.gun_8_up_force = 50;
		roots.Add(gicRoot);

		roots.Add(Make.Root("Time_Controller", typeof(Time_Controller)));
		roots.Add(Make.Root("AudioController", typeof(AudioController)));
		roots.Add(Make.Root("Social_Controller", typeof(Social_Controller)));
		roots.Add(Make.Root("Soomla_Store_Controller", typeof(Soomla_Store_Controller)));
		roots.Add(Make.Root("Notifications", typeof(Notifications)));
		// Notifications was the root added last, so roots[roots.Count - 1] is that object.
		gic.notifications_script_ref = roots[roots.Count - 1].GetComponent<Notifications>();

		// ---- the main camera, two levels under the CameraFollow holder ----
		GameObject holder = Make.Root("CAMERA_MAIN (holder)", typeof(CameraFollow));
		GameObject shaker = Make.Obj("shaker", holder, typeof(ShakeScript));
		GameObject camGo = Make.Obj("Main Camera", shaker);
		// The MainCamera tag lets Camera.main find this camera. The z of -10 keeps sprites at z 0
		// in front of it.
		camGo.tag = "MainCamera";
		camGo.transform.localPosition = new Vector3(0f, 0f, -10f);
		Camera cam = camGo.AddComponent<Camera>();
		// An orthographic size of 5 makes the view 10 world units tall.
		cam.orthographicSize = 5f;
		camGo.AddComponent<MoverScript>();
		camGo.AddComponent<UnityStandardAssets.ImageEffects.Blur>().enabled = false;
		Overlay_Controller oc = Make.Obj("overlay", camGo, typeof(Overlay_Controller)).GetComponent<Overlay_Controller>();
		// The overlay controller starts disabled, and its sprite starts fully transparent (alpha
		// 0).
		oc.enabled = false;
		oc.overlay = Make.Child<SpriteRenderer>(oc.gameObject, "overlay sprite");
		oc.overlay.color = new Color(1f, 1f, 1f, 0f);
		oc.space_overlay_color = new Color(0f, 0f, 0.1f, 0.6f);
		StarsScript stars = Make.Obj("stars", camGo, typeof(MeshRenderer), typeof(StarsScript)).GetComponent<StarsScript>();
		stars.oc = oc;
		roots.Add(holder);

		GameObject guiCamGo = Make.Root("GUI Camera", typeof(Camera));
		roots.Add(guiCamGo);

		// ---- scenery ----
		GameObject gasRoot = Make.Root("GroundAndSky", typeof(GroundAndSky));
		GroundAndSky gas = gasRoot.GetComponent<GroundAndSky>();
		// This and the other controllers below are left disabled, so their Update does not run
		// until something enables them.
		gas.enabled = false;
		gas.MOUNTAINS = new GameObject[3];
		// Three mountain strips, BG1 to BG3. SceneryAndSounds later prints each one's sprite and x
		// position.
		for (int i = 0; i < 3; i++) gas.MOUNTAINS[i] = Make.Obj("BG" + (i + 1), gasRoot, typeof(SpriteRenderer));
		gas.treesAndBushes = new GameObject[6];
		for (int i = 0; i < gas.treesAndBushes.Length; i++) gas.treesAndBushes[i] = Make.Obj("bush_" + i, gasRoot, typeof(SpriteRenderer));
		// Each level gets its own sky, built by Sky from a bottom and a top color.
		gas.colorSegments = Sky(new Color(0.45f, 0.75f, 1f), new Color(0.2f, 0.5f, 0.95f));
		gas.colorSegmentsLVL_2 = Sky(new Color(1f, 0.85f, 0.55f), new Color(0.5f, 0.7f, 1f));
		gas.colorSegmentsLVL_3 = Sky(new Color(0.5f, 0.55f, 0.65f), new Color(0.25f, 0.3f, 0.45f));
		gas.colorSegmentsLVL_4 = Sky(new Color(0.7f, 0.8f, 0.95f), new Color(0.35f, 0.4f, 0.75f));
		gas.colorSegmentsLVL_5 = Sky(new Color(1f, 0.55f, 0.3f), new Color(0.45f, 0.2f, 0.2f));
		roots.Add(gasRoot);

		// ---- the level controller ----
		GameObject glcGo = Make.Root("GameLevelController", typeof(GameLevelController));
		GameLevelController glc = glcGo.GetComponent<GameLevelController>();
		glc.enabled = false;
		glc.GroundAndSkyRef = gas;
		glc.GUICamera = guiCamGo.GetComponent<Camera>();
		glc.oc = oc;
		glc.distanceRecordBox = Make.Obj("your best", glcGo, typeof(YourBestRecordBoxPositioner));
		// The record box positioners start disabled, like the controllers.
		glc.distanceRecordBox.GetComponent<YourBestRecordBoxPositioner>().enabled = false;
		glc.distanceRecordTXT = Make.Child<Text>(glc.distanceRecordBox, "record text");
		glc.distanceRecordBoxDaily = Make.Obj("your daily best", glcGo, typeof(YourBestRecordBoxPositionerDaily));
		glc.distanceRecordBoxDaily.GetComponent<YourBestRecordBoxPositionerDaily>().enabled = false;
		glc.distanceRecordTXTDaily = Make.Child<Text>(glc.distanceRecordBoxDaily, "record text");
		glc.pools = Make.Obj("pools", glcGo);
		glc.blood_particles_pool = new GameObject[3];
		// Three pooled blood particle objects, each with a Disabler.
		for (int i = 0; i < 3; i++) glc.blood_particles_pool[i] = Make.Obj("blood particles " + i, glcGo, typeof(ParticleSystem), typeof(Disabler));
		// The window prefab's Child component points at a Text object created beneath it.
		glc.simple_window_with_text = Make.Prefab("simple_window_with_text",
			w => w.GetComponent<Child>().child = Make.Obj("text", w, typeof(Text)), typeof(RectTransform), typeof(Child));
		roots.Add(glcGo);

		// ---- the GUI canvas: HUD, windows and fade ----
		GameObject canvas = Make.Root("Canvas", typeof(RectTransform), typeof(Canvas));
		GameObject guiGo = Make.Obj("GUI", canvas, typeof(RectTransform), typeof(GUIScript), typeof(HiResScreenShots), typeof(Screenshot_Script));
		GUIScript gui = guiGo.GetComponent<GUIScript>();
		gui.enabled = false;
		gui.CameraFollowRef = holder.GetComponent<CameraFollow>();
		gui.bulletFab = Make.Prefab("bullet", null, typeof(Image));
		guiGo.GetComponent<HiResScreenShots>().diffusion = Make.Obj("diffusion", guiGo, typeof(Diffusion)).GetComponent<Diffusion>();
		// The same GUIScript is handed to the level controller through both guiRef and
		// GUIScriptRef.
		glc.GUIScriptRef = gui;
		glc.guiRef = gui;
		gic.GUIScriptRef = gui;

		// The anchors span x 0.9 to 1 and y 0.85 to 1, which places the button in the top-right
		// tenth by sixth of the canvas.
		GameObject settingsBtn = Make.Obj("settings button", guiGo, typeof(Image), typeof(Button));
		((RectTransform)settingsBtn.transform).anchorMin = new Vector2(0.9f, 0.85f);
		((RectTransform)settingsBtn.transform).anchorMax = new Vector2(1f, 1f);
		glc.settingsBTNRef = settingsBtn;
		gic.settings_button_ref = settingsBtn;

		GameObject over = Make.Obj("game over window", guiGo, typeof(RectTransform), typeof(GameOverWindowScript), typeof(Animator));
		// Awake and started with the scene; GameLevelController hides it before the first launch.
		GameOverWindowScript gow = over.GetComponent<GameOverWindowScript>();
		gow.distanceReachedTXTTranslation = Make.Obj("distance reached", over, typeof(Text), typeof(LetterSpacing)).GetComponent<Text>();
		// The shop button's star animates only once the window finds something to buy.
		gow.smallstar_shop = Make.Obj("small star shop", over, typeof(Image), typeof(Animator)).GetComponent<Animator>();
		// Disabled here, so the star stays still until the window enables the animator.
		gow.smallstar_shop.enabled = false;
		// Each reward box gets two Text children. Program.Summary prints child2's text for every
		// box spawned under spawnRewardBoxPoint.
		gow.GameOverRewardPrefab = Make.Prefab("reward box", b =>
		{
			TwoTextChilds two = b.GetComponent<TwoTextChilds>();
			two.child1 = Make.Child<Text>(b, "icon text");
			two.child2 = Make.Child<Text>(b, "text");
		}, typeof(RectTransform), typeof(TwoTextChilds));
		// Element 0 is named "plus" and element 1 "tick".
		gow.plus_icon_and_tick = new Sprite[] { new Sprite { name = "plus" }, new Sprite { name = "tick" } };
		gui.gameOverWindow = over;

		GameObject msgHolder = Make.Obj("message holder", guiGo, typeof(RectTransform));
		gui.message_before_game_window = Make.Obj("message before game window", msgHolder, typeof(RectTransform), typeof(Message_Before_Start_Script));
		gui.buy_more_shells_window = Make.Obj("buy more shells window", guiGo, typeof(RectTransform), typeof(Buy_More_Shells_Window));
		// The shell shop window starts hidden and is shown by the game when needed.
		gui.buy_more_shells_window.SetActive(false);

		GameObject settingsGo = Make.Obj("settings", guiGo, typeof(RectTransform), typeof(Settings));
		Settings settings = settingsGo.GetComponent<Settings>();
		settings.settings_btn_img = settingsBtn.GetComponent<Image>();
		settings.credits_script_ref = Make.Obj("credits", settingsGo, typeof(RectTransform), typeof(Credits_Window)).GetComponent<Credits_Window>();
		// The credits window is created under settings before settings is hidden, so it starts
		// hidden with it.
		settingsGo.SetActive(false);
		gui.settingsScript = settings;

		GameObject bowGo = Make.Obj("explain bow window", guiGo, typeof(RectTransform), typeof(Explain_Bow_Window_Script));
		bowGo.SetActive(false);
		gui.explain_bow_window_scr = bowGo.GetComponent<Explain_Bow_Window_Script>();

		GameObject fadeGo = Make.Obj("fade", canvas, typeof(RectTransform), typeof(FadeScript));
		gic.fade = fadeGo.GetComponent<FadeScript>();
		fadeGo.GetComponent<FadeScript>().fadeColor = new Color(0f, 0f, 0f, 1f);
		fadeGo.GetComponent<FadeScript>().hints_box = Make.Obj("hints box", fadeGo, typeof(Image), typeof(Animator));
		roots.Add(canvas);

		// All roots pass through Make.Fill before the first SetActive(true), so no root wakes
		// while a later one is still unfilled.
		foreach (GameObject root in roots) Make.Fill(root);
		// Activation follows the list: services, camera holder, GUI camera, scenery, level
		// controller, then canvas.
		foreach (GameObject root in roots) root.SetActive(true);
	}

	// Sky bands from the ground to space, by altitude.
	static List<ColorSegment> Sky(Color bottom, Color top)
	{
		// The four bands start at altitudes -100, 300, 1200 and 100000. The second band's bottom
		// is halfway between the two colors; for level 1, (0.45, 0.75, 1) and (0.2, 0.5, 0.95)
		// give (0.325, 0.625, 0.975). From 1200 up, the sky goes from dark blue to black.
		return new List<ColorSegment> {
			new ColorSegment { altitude = -100f, botColor = bottom, topColor = top, gradientScale = 1f },
			new ColorSegment { altitude = 300f, botColor = Color.Lerp(bottom, top, 0.5f), topColor = top, gradientScale = 1.2f },
			new ColorSegment { altitude = 1200f, botColor = new Color(0.05f, 0.05f, 0.15f), topColor = new Color(0f, 0f, 0f, 1f), gradientScale = 1.5f },
			new ColorSegment { altitude = 100000f, botColor = new Color(0f, 0f, 0f, 1f), topColor = new Color(0f, 0f, 0f, 1f), gradientScale = 1.5f }
		};
	}
}
