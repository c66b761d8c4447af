// Flight and enemies: spawning, each enemy's reaction, pickups, clean-up, camera, ground and stall.
// Each test starts a fresh game through play/'s builder on its own data folder, fires the cannon as a player does,
// and puts an enemy (the prefab the game loaded, named as the spawner names it) in the character's path, so that
// the physics stand-in makes them meet. Velocities are checked against the bounce rules with the character's mass.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class FlightTests
{
	GameInfoController cc;
	UnitScript us;
	FlightProbe probe;

	// ---- the way in ----

	// A fresh game, launched. `progress` is what the player saved on an earlier visit (the game starts again on that
	// save). The player has seen the first-shoot tutorial before. A full-power shot is released at the top of the swinging bar.
	void Launch(Action<GameInfoController> progress = null, bool fullPower = false)
	{
		string dir = Directory.CreateTempSubdirectory().FullName;
		cc = Game.Start(dir, 1, SystemLanguage.English);
		if (progress != null)
		{
			progress(cc);
			cc.Save();
			cc = Game.Start(dir, 1, SystemLanguage.English);
		}
		cc.first_shoot_explained = true;
		RectTransform bar = cc.cannonRef.GetComponent<CannonScript>().powerBarMaskStrengthRef;
		Game.Launch(fullPower ? () => bar.rect.height > 98f : null);
		us = cc.unitScriptRef;
		probe = us.gameObject.AddComponent<FlightProbe>();
		Game.Step();
	}

	// The prefab the game loaded for enemy_N (cc.enemy_N), placed and named as the spawner does.
	GameObject Place(int n, Vector3 at)
	{
		return Place((GameObject)typeof(GameInfoController).GetField("enemy_" + n).GetValue(cc), "enemy_" + n, at);
	}

	static GameObject Place(GameObject prefab, string name, Vector3 at)
	{
		GameObject g = (GameObject)UnityEngine.Object.Instantiate(prefab, at, Quaternion.identity);
		g.name = name;
		return g;
	}

	// Where the character will be in `seconds` of game time, flying straight on.
	Vector3 Ahead(float seconds) { return us.transform.position + (Vector3)(us.rb.velocity * seconds); }

	// Lifts the character (after the launch) to the height where an enemy lives.
	void Lift(float y) { us.transform.position = new Vector3(us.transform.position.x, y, 0f); }

	// Steps the game (no automatic player) until done, for at most `seconds` of real play time.
	static bool Until(Func<bool> done, float seconds)
	{
		float end = Time.realtimeSinceStartup + seconds;
		while (!done() && Time.realtimeSinceStartup < end) Game.Step();
		return done();
	}

	// Plays on for `seconds` of real play time with nobody touching the screen.
	static void Wait(float seconds) { Until(() => false, seconds); }

	FlightProbe.Hit Met(string name, float seconds = 2f)
	{
		Assert.True(Until(() => probe.hits.Exists(h => h.name == name), seconds), name + " was never met");
		return probe.hits.Find(h => h.name == name);
	}

	float Mass { get { return us.rb.mass; } }

	// The impulse every bounce applies: the tuned push plus four times the old speed (taken as |v|), on the mass.
	Vector2 Bounce(Vector2 before, float fw, float up)
	{
		return new Vector2(fw + Mathf.Abs(before.x) * 4f, up + Mathf.Abs(before.y) * 4f) * (1f / Mass);
	}

	static void Near(Vector2 expected, Vector2 actual)
	{
		Assert.True(Mathf.Abs(expected.x - actual.x) < 0.05f && Mathf.Abs(expected.y - actual.y) < 0.05f, "expected " + expected + ", got " + actual);
	}

	static float F(GameInfoController cc, string field) { return Convert.ToSingle(typeof(GameInfoController).GetField(field).GetValue(cc)); }

	// enemy_12 (the bird of the white flock) has no prefab: nothing loads it. Built as the others are.
	static GameObject Enemy12()
	{
		return Make.Prefab("enemy_12", e =>
		{
			CircleCollider2D c = Make.Child<CircleCollider2D>(Make.Obj("body", e, typeof(SpriteRenderer)), "col");
			c.isTrigger = true;
			c.radius = 0.8f;
		}, typeof(Enemy_12Script), typeof(Animator), typeof(AudioSource));
	}

	// ================= what happens in flight =================

	[Fact]
	public void The_spawner_puts_enemies_and_pickups_ahead_and_clean_up_removes_what_falls_behind()
	{
		Launch(null, true); // a long flight, played as the start's player plays
		GameLevelController glc = cc.GameLevelControllerScriptRef;
		List<GameObject> spawned = new List<GameObject>();
		Dictionary<GameObject, Vector3> lastSeen = new Dictionary<GameObject, Vector3>();
		List<string> kinds = new List<string>();
		bool bagAhead = false, removed = false;
		float end = Time.realtimeSinceStartup + 20f;
		while (!cc.gameOver && Time.realtimeSinceStartup < end)
		{
			Game.Player();
			Game.Step();
			foreach (GameObject g in cc.active_enemies)
				if (g != null && !spawned.Contains(g))
				{
					spawned.Add(g);
					if (!kinds.Contains(g.name)) kinds.Add(g.name);
					// Only the car and the tank come from behind.
					if (g.name != "enemy_23" && g.name != "enemy_28") Assert.True(g.transform.position.x > us.transform.position.x, g.name + " spawned behind the character");
				}
			foreach (GameObject bag in glc.enemy_7)
				if (bag.activeSelf && bag.transform.position.x > us.transform.position.x + 10f) bagAhead = true;
			// What is removed had fallen behind the view (or far off it); its slot then counts as free (== null).
			Vector3 cam = Camera.main.transform.position;
			foreach (GameObject g in spawned)
			{
				if (g != null) { lastSeen[g] = g.transform.position - cam; continue; }
				if (!lastSeen.ContainsKey(g)) continue;
				Vector3 off = lastSeen[g];
				Assert.True(Mathf.Abs(off.x) > cc.cameraDivided || Mathf.Abs(off.y) > 20f, "removed in view at " + off);
				lastSeen.Remove(g);
				removed = true;
			}
		}
		Assert.True(spawned.Count >= 3 && kinds.Count >= 2, "spawned: " + string.Join(",", kinds));
		Assert.True(bagAhead, "no pickup was put ahead");
		Assert.True(removed, "nothing that fell behind was removed");
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void A_goomba_bounces_the_character_by_its_tuned_bounce_and_counts_the_hit()
	{
		Launch();
		GameObject goomba = Place(1, Ahead(0.05f));
		FlightProbe.Hit hit = Met("enemy_1");

		Near(Bounce(hit.before, cc.e_1bounc_fw, cc.e_1bounc_up), hit.after);
		Assert.Equal(1, cc.number_of_times_hit_goomba);
		Assert.Contains(1, cc.list_of_hit_items);
		Assert.True(goomba.GetComponent<Animator>().enabled);
		Assert.False(goomba.GetComponentsInChildren<BoxCollider2D>(true)[0].enabled);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void A_bomb_blows_the_character_up_with_the_bombs_bonus_and_greys_it()
	{
		Launch(p => p.bombs_bonus_bounce = 1.6f);
		Place(2, Ahead(0.05f));
		FlightProbe.Hit hit = Met("enemy_2");

		float b = cc.bombs_bonus_bounce;
		Vector2 plain = Bounce(hit.before, cc.e_2bounc_fw, cc.e_2bounc_up);
		Near(new Vector2(plain.x * b * b, plain.y * b), hit.after);
		Assert.Equal(new Color(0.2f, 0.2f, 0.2f, 1f), us.unitSpriteRenderer.color);
		Assert.Equal(1, cc.number_of_times_hit_bombs);
		Assert.Contains(2, cc.list_of_hit_items);
		// The slow-motion flash of the blast ends on the game's own time scale.
		Assert.True(Time.timeScale < 0.01f);
		Assert.True(Until(() => Time.timeScale == cc.gameTimeScale, 3f));
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void Ground_spikes_end_the_run_bloody()
	{
		Launch();
		Assert.True(Until(() => us.rb.velocity.y < 0f && us.transform.position.y < 3f, 3f));
		// Where the falling character comes down to the spikes' top.
		float t = (us.transform.position.y - 1f) / -us.rb.velocity.y;
		Place(4, new Vector3(Ahead(t).x, 0f, 0f));

		Assert.True(Until(() => cc.gameOver, 2f), "the spikes were passed");
		Assert.True(us.dead && us.wasItABloodyEnd);
		Assert.Same(us.bloodyUnitSprite, us.unitSpriteRenderer.sprite);
		Assert.Equal(0.63f, us.transform.position.y, 3);
		Assert.Equal(1, cc.number_of_times_hit_ground_spikes);
		Assert.Contains(4, cc.list_of_hit_items);
		Assert.True(Game.RunUntilGameOver(20f));
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void Breakables_pay_and_show_the_cash_they_give()
	{
		Launch();
		// The square guy met at his body's lower corner (touching his teeth too, but not under his saw) pays once;
		// then a meteorite.
		Place(10, us.transform.position + new Vector3(0.4f, 1.1f, 0f));
		Met("enemy_10");
		Game.Step();
		Assert.Equal(100, cc.cashBagsCollected);
		Assert.Single(cc.list_of_hit_items, i => i == 50);
		Assert.Contains(UnityEngine.Object.FindObjectsOfType<plus_cash>(), p => p.how_much == 100);

		int icons = UnityEngine.Object.FindObjectsOfType<plus_cash>().Length;
		Game.Step();
		Place(29, Ahead(0.05f));
		FlightProbe.Hit hit = Met("enemy_29");
		Assert.Equal(200, cc.cashBagsCollected);
		Assert.Contains(52, cc.list_of_hit_items);
		// The meteorite speeds the character forward (0.9 of 4x |vx|) and keeps its vertical speed as it was.
		Near(new Vector2(Mathf.Abs(hit.before.x) * 4f * 0.9f, hit.before.y) * (1f / Mass), hit.after);
		Assert.Equal(icons + 1, UnityEngine.Object.FindObjectsOfType<plus_cash>().Length);
		Assert.Empty(EngineHost.Exceptions);
	}

	// ---- the captors, each holding the character its own way ----

	[Fact]
	public void The_eagle_carries_the_character_then_throws_it_forward()
	{
		Launch();
		Lift(40f); // the eagle keeps to 35 and above
		GameObject eagle = Place(6, Ahead(0.05f));
		FlightProbe.Hit hit = Met("enemy_6");

		Game.Step();
		Assert.Same(eagle.transform, us.transform.parent);
		Assert.False(us.allowedToControl);
		Assert.Same(eagle, cc.cameraFollowRef.objectToFollow);
		Assert.True(Until(() => us.transform.parent == null, 4f), "never released");
		// Thrown on with 4x its forward speed at the catch and 250 up, as one impulse on the mass.
		FlightProbe.Hit thrown = probe.pushes[probe.pushes.Count - 1];
		Near(new Vector2(hit.after.x * 4f, thrown.before.y * Mass + 250f) * (1f / Mass), thrown.after);
		Assert.True(us.allowedToControl && us.GetComponent<CircleCollider2D>().enabled);
		Assert.Same(us.gameObject, cc.cameraFollowRef.objectToFollow);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void The_ufo_takes_the_character_along_while_taps_fill_its_bar_then_drops_it()
	{
		Launch();
		Lift(45f); // the UFO keeps to 40 and above
		GameObject ufo = Place(16, Ahead(0.05f));
		FlightProbe.Hit hit = Met("enemy_16");
		Enemy_16Script s = ufo.GetComponent<Enemy_16Script>();
		RectTransform bar = s.barMoveIMG.GetComponent<RectTransform>();

		Game.Step();
		Assert.Same(ufo.transform, us.transform.parent);
		Assert.False(us.unitSpriteRenderer.enabled);
		Assert.True(s.barHolder.activeSelf);
		// The bar runs down; a tap lifts it.
		Assert.True(Until(() => bar.anchoredPosition.y < -100f, 3f));
		float low = bar.anchoredPosition.y;
		Game.Tap(Camera.main.WorldToScreenPoint(ufo.transform.position));
		Game.Step();
		Assert.True(bar.anchoredPosition.y > low + 40f);
		Input.ClearTouches();
		// Left alone, the bar empties and the character is let out below, with 4x its speed at the catch as impulse.
		Assert.True(Until(() => us.transform.parent == null, 5f), "never let out");
		float ufoVy = ufo.GetComponent<Rigidbody2D>().velocity.y;
		Near(new Vector2(hit.after.x * 4f, ufoVy * Mass - 250f) * (1f / Mass), us.rb.velocity);
		Assert.True(us.unitSpriteRenderer.enabled && us.allowedToControl);
		Assert.True(ufo.GetComponent<Rigidbody2D>().velocity.x > 100f); // it took the character along at its delivery speed
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void The_whale_swallows_the_character_and_a_tap_shoots_it_out_by_its_bar()
	{
		Launch();
		float vx = us.rb.velocity.x; // no force acts on it in flight
		GameObject whale = Place(24, Ahead(0.05f));
		Met("enemy_24");
		Enemy_24Script s = whale.GetComponent<Enemy_24Script>();

		Game.Step();
		Assert.True(us.rb.isKinematic && !us.unitSpriteRenderer.enabled && !us.allowedToControl);
		Assert.Same(whale, cc.cameraFollowRef.objectToFollow);
		Wait(0.3f); // still held while nobody taps
		Assert.True(us.rb.isKinematic);

		Game.Tap(new Vector2(900f, 500f));
		Game.Step();
		Input.ClearTouches();
		Game.Step();
		float strength = Math.Max(5f, Mathf.Abs(s.powerBarMaskStrengthRef.rect.height * 0.05f) * cc.e_24shoot_strength);
		Assert.False(us.rb.isKinematic);
		Near(new Vector2(vx * 4f, strength * 4f) * (1f / Mass), probe.pushes[probe.pushes.Count - 1].after);
		Assert.Same(us.gameObject, cc.cameraFollowRef.objectToFollow);
		Wait(4f); // past the end of the whale's clip: it shot only once
		Assert.Single(Debug.History.Skip(Game.SceneLogStart), l => l.StartsWith("power: "));
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void The_whale_spits_out_a_character_nobody_taps_for_at_the_end_of_its_clip()
	{
		Launch();
		Place(24, Ahead(0.05f));
		Met("enemy_24");
		Game.Step();
		Assert.True(us.rb.isKinematic);
		Assert.True(Until(() => !us.rb.isKinematic, 5f), "never spat out");
		Assert.True(us.unitSpriteRenderer.enabled && us.allowedToControl);
		Assert.True(Game.RunUntilGameOver(30f));
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void The_tongue_reels_the_character_into_the_mouth_and_lets_go_of_one_too_far()
	{
		Launch();
		GameObject prefab = Make.Prefab("enemy_3", e =>
		{
			e.GetComponent<enemy_3Script>().mouthPos = Make.Obj("mouth", e);
			e.GetComponent<Rigidbody2D>().isKinematic = true;
			e.GetComponent<SpringJoint2D>().autoConfigureDistance = false;
			e.GetComponent<SpringJoint2D>().distance = 0f;
			e.GetComponent<SpringJoint2D>().dampingRatio = 1f;
		}, typeof(Rigidbody2D), typeof(enemy_3Script), typeof(LineRenderer), typeof(SpringJoint2D), typeof(Animator));

		GameObject far = Place(prefab, "enemy_3", us.transform.position + new Vector3(-30f, 0f, 0f));
		far.GetComponent<enemy_3Script>().unit = us.gameObject;
		GameObject near = Place(prefab, "enemy_3", us.transform.position + new Vector3(3f, 3f, 0f));
		near.GetComponent<enemy_3Script>().unit = us.gameObject;
		near.GetComponent<SpringJoint2D>().connectedBody = us.rb;
		// One given no character holds its tongue out and waits.
		GameObject idle = Place(prefab, "enemy_3", us.transform.position + new Vector3(10f, 0f, 0f));

		Game.Step();
		Assert.True(idle.GetComponent<enemy_3Script>().enabled && idle.GetComponent<LineRenderer>().enabled);
		Assert.False(far.GetComponent<enemy_3Script>().enabled);
		Assert.False(far.GetComponent<SpringJoint2D>().enabled);
		Assert.True(Until(() => cc.gameOver, 3f), "never eaten");
		Assert.True(us.rb.isKinematic);
		Assert.Null(us.unitSpriteRenderer.sprite);
		Assert.Same(near, cc.cameraFollowRef.objectToFollow);
		Assert.Equal("enemy3Animation", near.GetComponent<Animator>().CurrentState);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void Kogu_vanishes_then_punches_and_kicks_the_character_and_leaves()
	{
		Launch();
		GameObject kogu = Place(26, Ahead(0.05f));
		Met("enemy_26");
		cc.GameLevelControllerScriptRef.koguSpawned = true; // as its spawner left it

		Assert.True(Until(() => probe.pushes.Count >= 1, 3f), "no punch");
		FlightProbe.Hit punch = probe.pushes[0];
		Near(Bounce(punch.before, cc.e_26punch_strength_forward, cc.e_26punch_strength_downward), punch.after);
		Assert.True(Until(() => probe.pushes.Count >= 2, 4f), "no kick");
		FlightProbe.Hit kick = probe.pushes[1];
		Near(new Vector2(cc.e_26kick_strength_forward + Mathf.Abs(kick.before.x) * 4f, cc.e_26kick_strength_downward * 4f) * (1f / Mass), kick.after);
		Assert.False(cc.allowed_to_spawn_enemies);
		Assert.True(Until(() => kogu == null, 4f));
		Assert.True(cc.allowed_to_spawn_enemies);
		Assert.False(cc.GameLevelControllerScriptRef.koguSpawned);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void The_dog_zone_pushes_the_character_up_while_it_stays_inside()
	{
		Launch();
		Place(13, Ahead(0.05f));
		FlightProbe.Hit hit = Met("enemy_13");
		Near(hit.before, hit.after); // no bounce at the entry
		Assert.Contains(43, cc.list_of_hit_items);
		Assert.True(Until(() => probe.exits.Contains("enemy_13"), 2f));
		// Gravity alone would have it falling faster; the zone's force turned it upwards.
		Assert.True(us.rb.velocity.y > hit.after.y + cc.e_13bounc_up / Mass * 0.02f, "v " + us.rb.velocity + " entry " + hit.after);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void The_plane_slams_the_character_down_and_stops_above_it()
	{
		Launch();
		// The plane flies faster than the character: it comes from behind.
		GameObject plane = Place(8, us.transform.position + new Vector3(-2f, 0.2f, 0f));
		FlightProbe.Hit hit = Met("enemy_8");

		Near(new Vector2(hit.before.x, -Mathf.Abs(hit.before.y)), hit.after);
		Assert.False(plane.GetComponent<enemy_8Script>().enabled);
		Assert.Equal(hit.at.y + 0.5f, plane.transform.position.y, 3);
		Assert.Contains(8, cc.list_of_hit_items);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void The_saw_traps_a_character_under_it_and_the_bite_ends_the_run()
	{
		Launch();
		// Low, under the saw: between its corners and below them.
		Lift(1f);
		GameObject saw = Place(10, us.transform.position + new Vector3(0.6f, 1.36f, 0f));
		Enemy_10Script s = saw.GetComponent<Enemy_10Script>();
		Met("enemy_10");

		Assert.True(us.rb.isKinematic);
		Assert.Same(s.col_teeth.transform, us.transform.parent);
		Assert.False(s.col_teeth.enabled);
		Assert.False(cc.gameOver);
		// The saw's clip closes the jaws and calls checkIfEaten (animation events are the test's to fire here).
		s.checkIfEaten();
		Assert.True(cc.gameOver && us.dead && us.wasItABloodyEnd);
		Assert.False(us.gameObject.activeSelf);
		Assert.Contains(10, cc.list_of_hit_items);
		Assert.Empty(EngineHost.Exceptions);
	}

	// ---- pickups ----

	// The pickup the bag became (randomizeItem's roll, set to the item's band) gives what it shows when met.
	[Theory]
	[InlineData(2)] // cash bag
	[InlineData(3)] // coin
	[InlineData(4)] // shell
	[InlineData(1)] // bullets
	public void A_pickup_gives_the_item_randomizeItem_chose(int item)
	{
		Launch();
		int start = item == 3 ? cc.cash_small_start_offset : item == 2 ? cc.cash_big_start_offset : item == 1 ? cc.bullets_start_offset : cc.shells_start_offset;
		cc.items_spawn_min = start;
		cc.items_spawn_max = start + 1;
		if (item == 1)
		{
			us.clickedUnitButtonToShoot(true); // the player taps the character: one bullet used
			us.clickedUnitButtonToShoot(false);
			Assert.Contains(cc.bulletSpritesListRef, b => b.GetComponent<UnityEngine.UI.Image>().color.a < 0.5f);
		}
		int shells = cc.playerShells;
		// As Spawn_Pickup does with a free bag of the pool, but in the character's path.
		GameObject bag = Array.Find(cc.GameLevelControllerScriptRef.enemy_7, b => !b.activeSelf);
		Enemy_7Script s = bag.GetComponent<Enemy_7Script>();
		bag.transform.position = Ahead(0.05f);
		s.col.enabled = true;
		s.col.gameObject.SetActive(true);
		s.randomizeItem();
		bag.SetActive(true);
		Assert.Equal(item, s.whichOneCurrently);

		Met("enemy_7");
		Assert.Equal("cashbagCollectedAnimation", bag.GetComponent<Animator>().CurrentState);
		Assert.Equal(item == 2 ? 100 : item == 3 ? 50 : 0, cc.cashBagsCollected);
		Assert.Equal(shells + (item == 4 ? 1 : 0), cc.playerShells);
		if (item == 4) Assert.Equal(1, cc.gameOverScriptRef.temp_shell_num);
		if (item == 1) Assert.DoesNotContain(cc.bulletSpritesListRef, b => b.GetComponent<UnityEngine.UI.Image>().color.a < 0.5f);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void The_ground_bounces_the_camera_follows_with_its_zoom_and_a_stall_ends_the_run()
	{
		Launch();
		Assert.True(Until(() => probe.grounds.Count > 0, 3f));
		FlightProbe.Hit g = probe.grounds[0];
		// x keeps 0.6 of 4x its signed speed (a shallow landing), y 0.65 of 4x |vy|, as one impulse on the mass.
		Near(new Vector2(g.before.x * 4f * 0.6f, Mathf.Abs(g.before.y) * 4f * 0.65f) * (1f / Mass), g.after);

		CameraFollow follow = cc.cameraFollowRef;
		Assert.Same(us.gameObject, follow.objectToFollow);
		Assert.InRange(follow.transform.position.x - us.transform.position.x, follow.moveCameraToTheLeft - 0.6f, follow.moveCameraToTheLeft + 0.6f);
		float flyingZoom = Camera.main.orthographicSize;
		Assert.True(flyingZoom > follow.minZoom);

		Assert.True(Until(() => cc.gameOver, 15f), "never stalled");
		Assert.False(us.dead);
		Assert.True(Debug.History.IndexOf("Game Over!", Game.SceneLogStart) >= 0);
		Wait(1f);
		Assert.True(Camera.main.orthographicSize < flyingZoom); // zoomed back in once still
		Assert.Empty(EngineHost.Exceptions);
	}

	// ================= the rules they rest on =================

	// A roll picks the enemy whose band [start_offset, start_offset + possibility) holds it (the first band ends at
	// e_1_possibility); the last slice of each table is the "empty" band. Rolls are pinned by the table's range.
	[Theory]
	[InlineData(false, "e_1_start_offset", 0, "enemy_1")]
	[InlineData(false, "e_2_start_offset", -1, "enemy_1")]
	[InlineData(false, "e_2_start_offset", 0, "enemy_2")]
	[InlineData(false, "e_28_start_offset", -1, "enemy_25")]
	[InlineData(false, "spawnMax", -1, null)]
	[InlineData(true, "e_9_start_offset", 0, "enemy_9")]
	[InlineData(true, "e_22_start_offset", -1, "enemy_17")]
	[InlineData(true, "e_27_start_offset", 0, "enemy_27")]
	[InlineData(true, "e_12_start_offset", 0, "flock")]
	[InlineData(true, "air_end", 0, null)]
	public void Rule_spawn_bands(bool air, string band, int delta, string expected)
	{
		Launch();
		int airEnd = cc.e_34_start_offset + cc.e_34_possibility;
		int groundEmpty = cc.e_28_start_offset + cc.e_28_possibility;
		int roll = (band == "air_end" ? airEnd : (int)F(cc, band)) + delta;
		int groundRoll = air ? groundEmpty : roll;
		int airRoll = air ? roll : airEnd;
		cc.spawnMin = groundRoll;
		cc.spawnMax = groundRoll + 1;
		// The air range's top is refreshed from speed each second, capped by the limiter.
		cc.spawnMinAir = airRoll;
		cc.spawnMaxAir = cc.air_emptyness_limiter = airRoll + 1;
		cc.air_emptyness_multiplier = 100000;
		Lift(30f); // far enough from the last spawn point to roll now, high enough for a flock
		GameLevelController glc = cc.GameLevelControllerScriptRef;
		Vector2 last = glc.prevPos;
		Assert.True(Until(() => glc.prevPos != last, 2f), "no roll");
		cc.allowed_to_spawn_enemies = false; // one roll only
		Wait(1f);

		List<string> names = cc.active_enemies.FindAll(g => g != null).ConvertAll(g => g.name);
		int birds = UnityEngine.Object.FindObjectsOfType<Enemy_32Script>().Length;
		if (expected == null) { Assert.Empty(names); Assert.Equal(0, birds); }
		else if (expected == "flock") { Assert.Empty(names); Assert.InRange(birds, 5, 19); }
		else Assert.Equal(new[] { expected }, names.ToArray());
		Assert.Empty(EngineHost.Exceptions);
	}

	// Bounce families: most enemies give the plain bounce with their own tuned push; the goomba scales all of it by
	// goomba_bonus_bounce, the one on a balloon only the kept speed; the bombs put bombs_bonus_bounce twice on x and
	// once on y; on fire the kept speed counts 1.1 times.
	[Theory]
	[InlineData("enemy_1", "goomba", false)]
	[InlineData("enemy_1", "goomba", true)]
	[InlineData("enemy_27", "balloon", false)]
	[InlineData("enemy_27", "balloon", true)]
	[InlineData("enemy_12", "plain", false)]
	[InlineData("enemy_32", "plain", false)]
	[InlineData("enemy_33", "plain", false)]
	[InlineData("enemy_14", "plain", false)]
	[InlineData("enemy_19", "plain", false)]
	[InlineData("enemy_21", "plain", false)]
	[InlineData("enemy_22", "plain", false)]
	[InlineData("enemy_23", "plain", false)]
	[InlineData("enemy_16", "plain", false)]
	[InlineData("enemy_17", "bombs", false)]
	[InlineData("enemy_18", "bombs", false)]
	[InlineData("enemy_2", "bombs", true)]
	[InlineData("smallrocket", "plain", false)]
	[InlineData("enemy_28", "tank roof", false)]
	public void Rule_bounce_families(string name, string family, bool onFire)
	{
		Launch(p =>
		{
			p.goomba_bonus_bounce = 1.4f;
			p.bombs_bonus_bounce = 1.6f;
			if (onFire) p.goodie4BTNSelected = 4; // matches
		});
		if (onFire) cc.GUIScriptRef.ClickedUseGoodie(4, 4);
		Assert.Equal(onFire, us.isOnFire);
		Game.Step();

		int n = name.StartsWith("enemy_") ? int.Parse(name.Substring(6)) : 0;
		string fw = "e_" + n + "bounc_fw", up = "e_" + n + "bounc_up";
		GameObject e;
		if (name == "enemy_12") e = Place(Enemy12(), name, us.transform.position + new Vector3(-0.3f, 0f, 0f)); // flies faster than the character
		else if (name == "smallrocket") { e = Place(us.smallRocketFab, name, Ahead(0.05f)); fw = "gun_small_rocket_12_fw_force"; up = "gun_small_rocket_12_up_force"; }
		else if (n == 23) e = Place(n, us.transform.position + new Vector3(-0.5f, 0f, 0f)); // the jeep comes from behind
		else if (n == 28) e = Place(n, us.transform.position + new Vector3(0f, -1.8f, 0f)); // the character on its roof
		else if (n == 16)
		{
			// Fast (200 and more) the character bounces off the UFO instead of being taken.
			Lift(45f);
			us.rb.velocity = new Vector2(150f, 150f);
			e = Place(n, Ahead(0.02f));
		}
		else e = Place(n, Ahead(0.05f));
		if (n == 27) { fw = "e_1bounc_fw"; up = "e_1bounc_up"; }
		FlightProbe.Hit hit = Met(name);

		float gb = cc.goomba_bonus_bounce, bb = cc.bombs_bonus_bounce, fire = onFire ? 1.1f : 1f;
		float ax = Mathf.Abs(hit.before.x) * 4f, ay = Mathf.Abs(hit.before.y) * 4f;
		Vector2 expected;
		if (family == "goomba" && onFire) expected = new Vector2((F(cc, fw) + ax * fire) * gb, F(cc, up) + ay * gb);
		else if (family == "goomba") expected = new Vector2((F(cc, fw) + ax) * gb, (F(cc, up) + ay) * gb);
		else if (family == "balloon" && onFire) expected = new Vector2((F(cc, fw) + ax * fire) * gb, F(cc, up) + ay * gb);
		else if (family == "balloon") expected = new Vector2(F(cc, fw) + ax * gb, F(cc, up) + ay * gb);
		else if (family == "bombs" && onFire) expected = new Vector2((F(cc, fw) + ax * fire) * bb, (F(cc, up) + ay * fire) * bb);
		else if (family == "bombs") expected = new Vector2((F(cc, fw) + ax) * bb * bb, (F(cc, up) + ay) * bb);
		else if (family == "tank roof")
		{
			// One roof hit in five blows the tank up (a smaller bounce, its sound off).
			float push = e.GetComponent<AudioSource>().enabled ? 120f : 80f;
			expected = new Vector2(push + ax, push + ay);
		}
		else expected = new Vector2(F(cc, fw) + ax, F(cc, up) + ay);
		Near(expected * (1f / Mass), hit.after);
		Assert.Empty(EngineHost.Exceptions);
	}

	// The potato head bounces normally 23 times in 25 (hit 15) and with its special bounce otherwise (hit 48).
	[Fact]
	public void Rule_the_potato_head_bounces_normal_or_rare()
	{
		Launch();
		bool normal = false, rare = false;
		for (int i = 0; i < 60 && !(normal && rare); i++)
		{
			int count = probe.hits.Count;
			Place(15, Ahead(0.03f));
			Assert.True(Until(() => probe.hits.Count > count, 2f), "potato " + i + " was never met");
			FlightProbe.Hit hit = probe.hits[probe.hits.Count - 1];
			if (cc.list_of_hit_items[cc.list_of_hit_items.Count - 1] == 48)
			{
				rare = true;
				Near(Bounce(hit.before, cc.e_15bounc_fw_special, cc.e_15bounc_up_special), hit.after);
			}
			else
			{
				normal = true;
				Assert.Equal(15, cc.list_of_hit_items[cc.list_of_hit_items.Count - 1]);
				Near(Bounce(hit.before, cc.e_15bounc_fw_normal, cc.e_15bounc_up_normal), hit.after);
			}
			Game.Step();
		}
		Assert.True(normal && rare);
		Assert.Empty(EngineHost.Exceptions);
	}

	// Spikes (ground 4, flying 9, wall 20), the tank's wheels (28) and the baron's plane (34, a solid collision) kill
	// unless the character is shielded, or on fire (no help under the tank); protected, it bounces off.
	[Theory]
	[InlineData(4, "none", true)]
	[InlineData(4, "fire", false)]
	[InlineData(4, "shield", false)]
	[InlineData(9, "none", true)]
	[InlineData(9, "fire", false)]
	[InlineData(9, "shield", false)]
	[InlineData(20, "none", true)]
	[InlineData(20, "fire", false)]
	[InlineData(20, "shield", false)]
	[InlineData(28, "none", true)]
	[InlineData(28, "fire", true)]
	[InlineData(28, "shield", false)]
	[InlineData(34, "none", true)]
	[InlineData(34, "fire", false)]
	[InlineData(34, "shield", false)]
	public void Rule_deadly_unless_protected(int n, string protection, bool dies)
	{
		Launch(p => p.goodie4BTNSelected = protection == "fire" ? 4 : protection == "shield" ? 6 : -1);
		if (protection != "none") cc.GUIScriptRef.ClickedUseGoodie(cc.goodie4BTNSelected, 4);
		Assert.Equal(protection == "fire", us.isOnFire);
		Assert.Equal(protection == "shield", us.shield_active);
		Game.Step();

		// The tank drives faster than the character: its wheels come up from behind.
		Place(n, n == 28 ? us.transform.position + new Vector3(0f, -0.5f, 0f) : Ahead(0.02f));
		FlightProbe.Hit hit = Met("enemy_" + n);
		if (dies)
		{
			Assert.True(Until(() => cc.gameOver, 3f), "still alive");
			Assert.True(us.wasItABloodyEnd);
			Assert.True(us.rb.isKinematic);
			Assert.DoesNotContain(49, cc.list_of_hit_items);
			// The run ends once.
			Assert.True(Game.RunUntilGameOver(20f));
			Assert.Single(Debug.History.Skip(Game.SceneLogStart), l => l == "game over function");
		}
		else
		{
			Vector2 push = n == 34 ? new Vector2(80f, 80f) : new Vector2(cc.e_2bounc_fw, cc.e_2bounc_up);
			Near(Bounce(hit.before, push.x, push.y), hit.after);
			Assert.False(cc.gameOver);
			Assert.Contains(49, cc.list_of_hit_items);
			Assert.False(us.shield_active); // a shield is used up by the hit
		}
		Assert.Empty(EngineHost.Exceptions);
	}

	// Ore rocks pay by type (rock, iron, gold, diamond) and bounce with the type's tuned push.
	[Theory]
	[InlineData(0, 100, 25, "rock")]
	[InlineData(1, 200, 45, "iron")]
	[InlineData(2, 500, 46, "gold")]
	[InlineData(3, 1000, 47, "diamond")]
	public void Rule_a_rock_pays_by_its_type(int type, int pay, int hitId, string ore)
	{
		Launch();
		GameObject rock = Place(25, Ahead(0.15f));
		Game.Step(); // its Start rolls a type; this one is of the type under test
		rock.GetComponent<Enemy_25Script>().randomiser = type;
		FlightProbe.Hit hit = Met("enemy_25");

		Assert.Equal(pay, cc.cashBagsCollected);
		Assert.Equal(hitId, cc.list_of_hit_items[cc.list_of_hit_items.Count - 1]);
		Assert.Contains(UnityEngine.Object.FindObjectsOfType<plus_cash>(), p => p.how_much == pay);
		Near(Bounce(hit.before, F(cc, "e_25bounc_fw_" + ore), F(cc, "e_25bounc_up_" + ore)), hit.after);
		Assert.Empty(EngineHost.Exceptions);
	}

	// What falls behind the view (or lies too far off) is removed once checked, and the spawner may place its kind
	// again; what is in view stays.
	[Theory]
	[InlineData(4, -25f, 15f, "spikesOnGroundSpawned")]   // ItemDeleter
	[InlineData(20, 150f, 15f, "spikeWallSpawned")]       // ItemDeleter, far ahead
	[InlineData(8, -25f, float.NaN, "aeroplaneSpawned")]  // ItemDeleterPureDistance (a plane flies off too fast to stay)
	[InlineData(16, -70f, 15f, "realUfoSpawned")]         // ItemDeleterPureDistanceValue
	[InlineData(14, -25f, 15f, "chainSawSpawned")]        // ItemDeleterWithValue
	[InlineData(28, -35f, -18.4f, "tankSpawned")]         // ItemDeleterWithValue; kept where the tank is spawned
	[InlineData(7, -25f, 15f, null)]                      // ItemDisabler (the pickup pool)
	public void Rule_clean_up_removes_what_is_left_behind(int n, float offset, float keptOffset, string flag)
	{
		Launch();
		GameLevelController glc = cc.GameLevelControllerScriptRef;
		float camX = Camera.main.transform.position.x;
		// Out of the character's reach: under the ground, or high up for the bags.
		float y = n == 7 ? 20f : -4f;
		GameObject gone, kept = null;
		if (n == 7)
		{
			gone = glc.enemy_7[0];
			kept = glc.enemy_7[1];
			gone.transform.position = new Vector3(camX + offset, y, 0f);
			kept.transform.position = new Vector3(camX + keptOffset, y, 0f);
			gone.SetActive(true);
			kept.SetActive(true);
		}
		else
		{
			gone = Place(n, new Vector3(camX + offset, y, 0f));
			if (!float.IsNaN(keptOffset)) kept = Place(n, new Vector3(camX + keptOffset, y, 0f));
			typeof(GameLevelController).GetField(flag).SetValue(glc, true);
		}
		Wait(1.3f);

		Assert.True(n == 7 ? !gone.activeSelf : gone == null, "not removed");
		if (!float.IsNaN(keptOffset)) Assert.True(kept != null && kept.activeSelf, "removed from view");
		if (flag != null) Assert.False((bool)typeof(GameLevelController).GetField(flag).GetValue(glc));
		Assert.Empty(EngineHost.Exceptions);
	}

	// A steep landing (x ≤ 15 after the x4, |vy| over 15) keeps the whole forward speed; others keep 0.6 of it.
	[Theory]
	[InlineData(20f, -30f, 0.6f)]
	[InlineData(2f, -30f, 1f)]
	public void Rule_ground_bounce_by_the_landing(float vx, float vy, float keepX)
	{
		Launch();
		Lift(1f);
		us.rb.velocity = new Vector2(vx, vy);
		Assert.True(Until(() => probe.grounds.Count > 0, 2f));
		FlightProbe.Hit g = probe.grounds[0];
		Near(new Vector2(g.before.x * 4f * keepX, Mathf.Abs(g.before.y) * 4f * 0.65f) * (1f / Mass), g.after);
		Assert.Equal(0.464f, us.transform.position.y, 3);
		Assert.Empty(EngineHost.Exceptions);
	}

	// When the camera passes skipLevelAt, the character, the enemies and the record boxes move back by it and the
	// distance keeps counting through distanceOffsetter90000.
	[Fact]
	public void Rule_passing_skipLevelAt_shifts_everything_back()
	{
		Launch();
		cc.skipLevelAt = 20; // the debug skip point, brought near
		GameObject goomba = Place(1, us.transform.position + new Vector3(40f, -3f, 0f));
		int slot = cc.active_enemies.IndexOf(null);
		cc.active_enemies[slot] = goomba;
		float goombaX = goomba.transform.position.x;
		Vector2 v = Vector2.zero;
		float x = 0f;
		Assert.True(Until(() => { if (cc.distanceOffsetter90000 == 0f) { v = us.rb.velocity; x = us.transform.position.x; } return cc.distanceOffsetter90000 != 0f; }, 3f));

		Assert.Equal(20f, cc.distanceOffsetter90000);
		Assert.True(us.transform.position.x < 1f, "x " + us.transform.position.x);
		Assert.Equal(goombaX - 20f, goomba.transform.position.x, 3);
		Assert.Equal(v.x, us.rb.velocity.x, 3);
		Assert.InRange(us.rb.velocity.y, v.y - 1f, v.y + 1f);
		Assert.Equal(cc.distanceRecord - 20f, cc.GameLevelControllerScriptRef.distanceRecordBox.transform.position.x, 3);
		Wait(0.3f); // the ground and sky follow 0.1 s later
		Assert.Equal(20f, cc.distanceOffsetter90000);
		Assert.Empty(EngineHost.Exceptions);
	}
}

// Put on the character by the tests. For each trigger or collision met: the velocity just before (the physics
// step's displacement over the step) and just after the game's handler ran. For each ground bounce (in the
// character's Update) and each push a script's coroutine gives (between Update and LateUpdate): the velocity before
// and after.
public class FlightProbe : MonoBehaviour
{
	public class Hit { public string name; public Vector2 before, after; public Vector3 at; }
	public List<Hit> hits = new List<Hit>();
	public List<Hit> grounds = new List<Hit>();
	public List<Hit> pushes = new List<Hit>();
	public List<string> exits = new List<string>();
	Rigidbody2D rb;
	Vector3 from;
	float dt;
	Vector2 stepV, updateV;
	float stepY = 10f;

	IEnumerator Start()
	{
		rb = GetComponent<Rigidbody2D>();
		while (true)
		{
			yield return new WaitForFixedUpdate();
			stepV = rb.velocity;
			stepY = transform.position.y;
		}
	}

	void FixedUpdate() { from = transform.position; dt = Time.fixedDeltaTime; }

	static string Named(Collider2D col) { return col.transform.parent != null && col.transform.parent.parent != null ? col.transform.parent.parent.name : col.name; }

	void OnTriggerEnter2D(Collider2D col) { Add(Named(col)); }
	void OnTriggerExit2D(Collider2D col) { exits.Add(Named(col)); }
	void OnCollisionEnter2D(Collision2D col) { Add(col.gameObject.name); }

	void Add(string name)
	{
		hits.Add(new Hit { name = name, before = (Vector2)((transform.position - from) * (1f / dt)), after = rb.velocity, at = transform.position });
	}

	void Update() { updateV = rb.velocity; }

	void LateUpdate()
	{
		if (stepY < 0.364f && transform.position.y > 0.364f) grounds.Add(new Hit { name = "ground", before = stepV, after = rb.velocity });
		stepY = transform.position.y;
		if (rb.velocity != updateV) pushes.Add(new Hit { name = "push", before = updateV, after = rb.velocity });
	}
}
