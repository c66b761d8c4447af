// The prefabs the game loads by path (Resources.Load): the character, the launchers, the enemies and pickups, each
// with the game's script for it and the children and colliders that the scripts reach.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Prefabs
{
	public static void RegisterAll()
	{
		Resources.Register("units/unit_1/unit_1fab", Unit());
		Resources.Register("enemies/empty_enemy_to_cache/empty_enemy_to_cache",
			Make.Prefab("empty_enemy_to_cache", e =>
			{
				// Its own moving body, so that it meets the character while that one is still kinematic.
				TriggerBox(e, "col", 2f, 2f);
				Body(e, false).gravityScale = 0f;
			}));
		for (int n = 1; n <= 10; n++) Resources.Register("cannons/cannon_" + n + "/cannon_" + n + "fab", Launcher(n));
		foreach (int n in new[] { 1, 2, 4, 6, 7, 8, 9, 10, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 32, 33, 34 })
			Resources.Register("enemies/enemy_" + n + "/enemy_" + n, Enemy(n));
		Menus.RegisterAll();
		Scenery.RegisterAll();
		AnimationEvents.Register();
	}

	// ---- the character (all characters share this prefab; Set_Unit swaps the art) ----
	static GameObject Unit()
	{
		return Make.Prefab("unit_1fab", u =>
		{
			UnitScript us = u.GetComponent<UnitScript>();
			// Mass 4: every bounce applies 4x the remembered speed as an impulse, and the slingshot restores 4.
			us.rb = u.GetComponent<Rigidbody2D>();
			us.rb.mass = 4f;
			us.unitSpriteRenderer = Make.Obj("sprite", u, typeof(SpriteRenderer), typeof(Animator)).GetComponent<SpriteRenderer>();
			us.rocketObj = Make.Obj("jetpack", u, typeof(Animator));
			us.rocketJetpackStriteRenderer = Make.Child<SpriteRenderer>(us.rocketObj, "jetpack sprite");
			us.rocketSmokeParticles = Make.Child<ParticleSystem>(us.rocketObj, "jetpack smoke");
			us.fire = Make.Obj("fire", u, typeof(SpriteRenderer), typeof(AudioSource)).GetComponent<SpriteRenderer>();
			us.cape = Make.Obj("cape", u).transform;
			Make.Child<SpriteRenderer>(us.cape.gameObject, "cape sprite");
			us.shield_representation = Make.Obj("shield", u, typeof(SpriteRenderer)).transform;
			us.plus_cash_gui = Make.Prefab("plus cash", null, typeof(SpriteRenderer), typeof(plus_cash));
			us.smallRocketFab = Make.Prefab("small rocket", r => TriggerBox(r, "col", 1f, 0.5f), typeof(SpriteRenderer), typeof(Animator));
			us.how_often_voice = 30f;
		}, typeof(UnitScript), typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(Animator), typeof(LineRenderer));
	}

	// ---- launchers: cannonSelected n-1 loads cannon_n ----
	static GameObject Launcher(int n)
	{
		if (n == 3) return Bow();
		if (n == 5) return Slingshot();
		if (n == 7) return Ballista();
		Type script = n == 10 ? typeof(Cannon_10Script) : typeof(CannonScript);
		return Make.Prefab("cannon_" + n + "fab", c =>
		{
			GameObject turret = Make.Obj("turret", c, typeof(SpriteRenderer));
			turret.transform.localPosition = new Vector3(0f, 0.8f, 0f);
			GameObject end = Make.Obj("turretEnd", turret);
			end.transform.localPosition = new Vector3(2f, 0f, 0f);
			GameObject bar = PowerBar(c);
			GameObject bubble = Make.Obj("bubble", c, typeof(SpriteRenderer));
			if (n == 10)
			{
				Cannon_10Script s = c.GetComponent<Cannon_10Script>();
				s.turret = turret; s.turretEnd = end; s.powerBar = bar; s.bubbleHolder = bubble;
				s.powerBarMaskStrengthRef = (RectTransform)bar.transform.GetChild(0);
				s.turret_actual_center_pos = Make.Obj("center", turret);
			}
			else
			{
				CannonScript s = c.GetComponent<CannonScript>();
				s.turret = turret; s.turretEnd = end; s.powerBar = bar; s.bubbleHolder = bubble;
				s.powerBarMaskStrengthRef = (RectTransform)bar.transform.GetChild(0);
			}
			if (n == 8)
			{
				c.AddComponent<LineRenderer>().enabled = false;
				c.AddComponent<cannon_8LaserScript>().enabled = false;
			}
			if (n == 1)
			{
				// The same prefab is the spare cannon met in flight (enemy_11): it catches the character.
				TriggerBox(c, "col", 2f, 2f);
				c.AddComponent<ItemDeleterWithValue>().howFar = 10f;
			}
		}, script, typeof(Animator), typeof(SpriteRenderer));
	}

	// The power bar: its clip swings the mask's height between 0 and 100 (play/AnimationEvents.cs).
	static GameObject PowerBar(GameObject parent)
	{
		GameObject bar = Make.Obj("power bar", parent, typeof(SpriteRenderer), typeof(Animator));
		bar.transform.localPosition = new Vector3(-1.5f, 1.5f, 0f);
		RectTransform mask = (RectTransform)Make.Obj("mask", bar, typeof(RectTransform)).transform;
		mask.sizeDelta = new Vector2(20f, 80f);
		return bar;
	}

	static Rigidbody2D Body(GameObject go, bool kinematic)
	{
		Rigidbody2D rb = go.AddComponent<Rigidbody2D>();
		rb.isKinematic = kinematic;
		return rb;
	}

	// Bow (placed at 1.19, 2.51): the character hangs from holder3 at (7, 3.6), the arrow at its side; the player drags
	// the string point back, and the release drives the arrow from the string point through the character.
	static GameObject Bow()
	{
		return Make.Prefab("cannon_3fab", c =>
		{
			cannon_3Script s = c.GetComponent<cannon_3Script>();
			s.topToBowPos = At(c, "top", 5.81f, 4.5f);
			s.bottomToBowPos = At(c, "bottom", 5.81f, -2.3f);
			s.stringsConnectorPos = At(c, "strings connector", 5.81f, 1.09f);
			s.arrowAimPos = At(s.stringsConnectorPos, "arrow aim", 0f, 0f);
			s.topstring = Make.Child<LineRenderer>(c, "top string");
			s.bottomstring = Make.Child<LineRenderer>(c, "bottom string");
			s.holder3 = At(c, "holder3", 5.81f, -0.92f);
			Rigidbody2D holder = Body(s.holder3, true);
			GameObject arrow = At(c, "arrow", 5.81f, 1.09f);
			arrow.AddComponent<SpriteRenderer>();
			s.arrow = Body(arrow, false);
			bowArrow_Script bas = arrow.AddComponent<bowArrow_Script>();
			bas.blood = Make.Obj("blood", arrow, typeof(SpriteRenderer));
			s.bowArrow_Script_ref = bas;
			s.arrowchildtodelete = Make.Obj("arrow tip", arrow, typeof(SpriteRenderer));
			SpringJoint2D hold = s.holder3.AddComponent<SpringJoint2D>();
			hold.connectedBody = s.arrow;
			hold.frequency = 0f;
			s.holder3.AddComponent<HingeJoint2D>().connectedBody = s.arrow;
			arrow.AddComponent<SpringJoint2D>().frequency = 0f;
			arrow.AddComponent<HingeJoint2D>().connectedBody = holder;
			s.powerBar = PowerBar(c);
			s.powerBarMaskStrengthRef = (RectTransform)s.powerBar.transform.GetChild(0);
			s.textBubble = Make.Obj("text bubble", c, typeof(SpriteRenderer));
		}, typeof(cannon_3Script), typeof(SpriteRenderer));
	}

	// Giant slingshot: the string point is a spring-held body; dragging stretches it, releasing lets it fly.
	static GameObject Slingshot()
	{
		return Make.Prefab("cannon_5fab", c =>
		{
			cannon_5Script s = c.GetComponent<cannon_5Script>();
			s.enabled = false;
			s.topToBowPos = At(c, "top", 4.5f, 4.5f);
			s.bottomToBowPos = At(c, "bottom", 4.5f, 2.5f);
			s.stringHolder1Pos = At(c, "string holder 1", 4.5f, 4.5f);
			s.stringHolder2Pos = At(c, "string holder 2", 4.5f, 2.5f);
			s.powerPointPos = At(c, "power point", 4.5f, 3.6f);
			Rigidbody2D anchor = Body(s.powerPointPos, true);
			s.stringsConnectorPos = At(c, "strings connector", 4.5f, 3.6f);
			Body(s.stringsConnectorPos, true).gravityScale = 0f;
			SpringJoint2D spring = s.stringsConnectorPos.AddComponent<SpringJoint2D>();
			spring.connectedBody = anchor;
			spring.autoConfigureDistance = false;
			spring.distance = 0.01f;
			spring.dampingRatio = 0.1f;
			s.topstring = Make.Child<LineRenderer>(c, "top string");
			s.bottomstring = Make.Child<LineRenderer>(c, "bottom string");
			s.front_wood_piece = Make.Child<SpriteRenderer>(c, "front wood piece");
			s.powerBar = PowerBar(c);
			s.powerBarMaskStrengthRef = (RectTransform)s.powerBar.transform.GetChild(0);
			s.textBubble = Make.Obj("text bubble", c, typeof(SpriteRenderer));
		}, typeof(cannon_5Script), typeof(SpriteRenderer));
	}

	// Ballista: aimed like a cannon; the character rides the bolt (arrowRB) hinged to it. Its barrel sits 20 degrees
	// above the turret's x axis, which the script's 70-degree aim offset turns onto the touch.
	static GameObject Ballista()
	{
		return Make.Prefab("cannon_7fab", c =>
		{
			cannon_7Script s = c.GetComponent<cannon_7Script>();
			s.turret = At(c, "turret", 0f, 1f);
			s.turretEnd = At(s.turret, "turretEnd", 1.8794f, 0.684f);
			s.fixShootRotationPos = At(s.turret, "shoot rotation fix", -0.9397f, -0.342f);
			GameObject arrow = At(s.turret, "bolt", 0.5f, 0f);
			arrow.AddComponent<SpriteRenderer>();
			s.arrowRB = Body(arrow, true);
			bowArrow_Script bas = arrow.AddComponent<bowArrow_Script>();
			bas.enabled = false;
			bas.blood = Make.Obj("blood", arrow, typeof(SpriteRenderer));
			s.bowArrow_Script_ref = bas;
			s.holder3 = At(c, "holder3", 0.5f, 1f);
			Rigidbody2D holder = Body(s.holder3, true);
			s.holder3.AddComponent<SpringJoint2D>().enabled = false;
			s.holder3.AddComponent<HingeJoint2D>().enabled = false;
			s.powerBar = PowerBar(c);
			s.powerBarMaskStrengthRef = (RectTransform)s.powerBar.transform.GetChild(0);
			s.textBubble = Make.Obj("text bubble", c, typeof(SpriteRenderer));
		}, typeof(cannon_7Script), typeof(Animator), typeof(SpriteRenderer));
	}

	static GameObject At(GameObject parent, string name, float x, float y)
	{
		GameObject go = Make.Obj(name, parent);
		go.transform.localPosition = new Vector3(x, y, 0f);
		return go;
	}

	// ---- enemies and pickups: root "enemy_N" (named by the spawner) > body > trigger collider ----

	// A trigger collider two levels under root, as UnitScript reads col.transform.parent.parent.name.
	static BoxCollider2D TriggerBox(GameObject root, string name, float w, float h)
	{
		GameObject body = Make.Obj("body", root, typeof(SpriteRenderer));
		BoxCollider2D box = Make.Child<BoxCollider2D>(body, name);
		box.isTrigger = true;
		box.size = new Vector2(w, h);
		return box;
	}

	static CircleCollider2D TriggerCircle(GameObject root, string name, float r)
	{
		GameObject body = Make.Obj("body", root, typeof(SpriteRenderer));
		CircleCollider2D c = Make.Child<CircleCollider2D>(body, name);
		c.isTrigger = true;
		c.radius = r;
		return c;
	}

	// The game's script for enemy N, if it has one (Enemy_NScript or enemy_NScript).
	static Type ScriptOf(int n)
	{
		Type gameType = typeof(GameInfoController);
		return gameType.Assembly.GetType("Enemy_" + n + "Script") ?? gameType.Assembly.GetType("enemy_" + n + "Script");
	}

	static readonly int[] Circles = { 2, 6, 9, 17, 18, 22, 32, 33 };
	static readonly int[] Bodies = { 6, 16, 23, 26, 28, 32, 33, 34 };
	static readonly int[] Flying = { 6, 8, 9, 12, 16, 17, 22, 27, 29, 32, 33 };

	static GameObject Enemy(int n)
	{
		Type script = ScriptOf(n);
		return Make.Prefab("enemy_" + n, e =>
		{
			if (script != null) e.AddComponent(script);
			if (Array.IndexOf(Bodies, n) >= 0) Body(e, false).gravityScale = 0f;
			Component col;
			if (n == 7) col = null;
			else if (n == 28 || n == 34) col = null;
			else if (Array.IndexOf(Circles, n) >= 0) col = TriggerCircle(e, "col", 0.8f);
			else col = TriggerBox(e, "col", 1.2f, 1.5f);

			// Clean-up of what falls behind, as ItemDeleter* name them.
			if (n == 7) e.AddComponent<ItemDisabler>().howFar = 10f;
			else if (n == 8) e.AddComponent<ItemDeleterPureDistance>();
			// The tank comes from 10 past the view's left edge (cameraDivided + 10), so it is kept a little further back.
			else if (n == 10 || n == 14 || n == 28) e.AddComponent<ItemDeleterWithValue>().howFar = n == 28 ? 20f : 10f;
			else if (n == 6 || n == 16 || n == 29 || Array.IndexOf(Flying, n) >= 0) e.AddComponent<ItemDeleterPureDistanceValue>().distance = 60f;
			// Kogu removes itself (and clears koguSpawned); a deleter would cut its punch-and-kick short.
			else if (n != 26) e.AddComponent<ItemDeleter>();

			switch (n)
			{
				case 7:
				{
					Enemy_7Script s = e.GetComponent<Enemy_7Script>();
					s.col = TriggerCircle(e, "col", 0.8f);
					s.sr = s.col.transform.parent.GetComponent<SpriteRenderer>();
					GameObject extra = Make.Obj("extra", e);
					s.extra_col = Make.Child<BoxCollider2D>(extra, "extra col");
					s.extra_col.isTrigger = true;
					s.extra_col.size = new Vector2(6f, 6f);
					s.extra_col.enabled = false;
					s.plus = Make.Child<SpriteRenderer>(e, "plus");
					break;
				}
				case 9:
					e.GetComponent<enemy_9Script>().col = (CircleCollider2D)col;
					break;
				case 10:
				{
					Enemy_10Script s = e.GetComponent<Enemy_10Script>();
					s.col_body = (BoxCollider2D)col;
					// The block stops above its corners: a character under them meets only the teeth (and is trapped).
					s.col_body.size = new Vector2(2f, 2f);
					s.col_body.offset = new Vector2(0f, 0.3f);
					GameObject teeth = Make.Obj("teeth", e);
					s.col_teeth = Make.Child<BoxCollider2D>(teeth, "col teeth");
					s.col_teeth.isTrigger = true;
					s.col_teeth.offset = new Vector2(0f, -1.8f);
					s.left_corner_pos = At(e, "left corner", -1f, -1.2f).transform;
					s.right_corner_pos = At(e, "right corner", 1f, -1.2f).transform;
					s.small_rock_fab = SmallRock();
					s.particleSys = Make.Obj("particles", e, typeof(ParticleSystem));
					break;
				}
				case 16:
				{
					Enemy_16Script s = e.GetComponent<Enemy_16Script>();
					s.barHolder = Make.Obj("bar holder", e, typeof(RectTransform));
					s.barMoveIMG = Make.Obj("bar", s.barHolder, typeof(Image));
					break;
				}
				case 21:
				{
					// The jump collider: 4 levels under the root, named two levels above it.
					GameObject a = Make.Obj("jump", e);
					GameObject named = Make.Obj("enemy_21_jump_col", a);
					GameObject b = Make.Obj("jump col holder", named);
					BoxCollider2D jump = Make.Child<BoxCollider2D>(b, "jump col");
					jump.isTrigger = true;
					jump.size = new Vector2(3f, 6f);
					break;
				}
				case 23:
				{
					Enemy_23Script s = e.GetComponent<Enemy_23Script>();
					s.carGuy = Make.Obj("car guy", e, typeof(SpriteRenderer));
					Body(s.carGuy, false);
					break;
				}
				case 24:
				{
					// The whale's main animator: its default clip spits the character out at its end.
					Enemy_24Script s = e.GetComponent<Enemy_24Script>();
					s.mainanimator = Make.Obj("spit out", e, typeof(whale_spit_out_script), typeof(Animator)).GetComponent<Animator>();
					s.mainanimator.DefaultState = "enemy_24Animation";
					GameObject bar = PowerBar(e);
					s.barAnimator = bar.GetComponent<Animator>();
					s.powerBarMaskStrengthRef = (RectTransform)bar.transform.GetChild(0);
					break;
				}
				case 25:
					e.GetComponent<Enemy_25Script>().small_rock_fab = SmallRock();
					break;
				case 26:
					e.GetComponent<Enemy_26Script>().rb = e.GetComponent<Rigidbody2D>();
					break;
				case 28:
				{
					GameObject body = Make.Obj("body", e, typeof(SpriteRenderer));
					BoxCollider2D wheels = Make.Child<BoxCollider2D>(body, "col_wheels");
					wheels.isTrigger = true;
					wheels.size = new Vector2(4f, 1f);
					wheels.offset = new Vector2(0f, 0.5f);
					BoxCollider2D roof = Make.Child<BoxCollider2D>(body, "col_roof");
					roof.isTrigger = true;
					roof.size = new Vector2(3f, 1f);
					roof.offset = new Vector2(0f, 1.8f);
					break;
				}
				case 29:
				{
					Enemy_29Script s = e.GetComponent<Enemy_29Script>();
					s.cols = new[] { col.gameObject, Make.Obj("col 2", col.transform.parent.gameObject) };
					s.small_rock_fab = SmallRock();
					break;
				}
				case 34:
				{
					// The plane is met by a real collision, not a trigger.
					Enemy_34Script s = e.GetComponent<Enemy_34Script>();
					s.sprite = Make.Obj("sprite", e, typeof(SpriteRenderer));
					BoxCollider2D wing = Make.Child<BoxCollider2D>(s.sprite, "col wing");
					wing.size = new Vector2(4f, 1f);
					BoxCollider2D hull = Make.Child<BoxCollider2D>(s.sprite, "col body");
					hull.size = new Vector2(1.5f, 2f);
					s.col = new[] { wing, hull };
					break;
				}
			}
		}, typeof(Animator), typeof(AudioSource));
	}

	// A broken-off rock that drifts to a nearby point; its child shows one of four rock sprites.
	static GameObject SmallRock()
	{
		return Make.Prefab("small rock", r =>
			r.GetComponent<Rock_Move_To_Position>().child = Make.Obj("rock sprite", r, typeof(SpriteRenderer)),
			typeof(Rock_Move_To_Position));
	}
}
