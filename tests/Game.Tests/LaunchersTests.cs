using System;
using System.IO;
using UnityEngine;
using Xunit;

// Every launcher the shop sells fires the character. Each test saves the launcher in the player's save,
// starts the game again from that save (as the game does), and fires it with the player's touches.
public class LaunchersTests : IDisposable
{
	public void Dispose() { Game.Log = null; }

	// A first start writes the save; the launcher (and whatever else the test sets) is saved; the second start loads it.
	static GameInfoController StartWith(int cannonSelected, Action<GameInfoController> save = null)
	{
		string dir = Directory.CreateTempSubdirectory().FullName;
		Game.Log = line => { };
		GameInfoController cc = Game.Start(dir, 1, SystemLanguage.English);
		cc.boughtCannon[cannonSelected] = true;
		cc.cannonSelected = cannonSelected;
		if (save != null) save(cc);
		cc.Save();
		cc = Game.Start(dir, 1, SystemLanguage.English);
		Assert.True(Game.Ready);
		return cc;
	}

	// The character's position and velocity at the end of the frame whose release fired a cannon, the ballista or the
	// bow (their "release mouse so shoot" line, or the bow's line with the bar height).
	static bool s_Fired;
	static Vector2 s_Pos, s_Vel;
	static void WatchRelease()
	{
		s_Fired = false;
		Game.Log = line =>
		{
			if (s_Fired || (line != "release mouse so shoot" && !line.Contains("woohoo"))) return;
			s_Fired = true;
			s_Pos = Game.cc.unit.transform.position;
			s_Vel = Game.cc.unitScriptRef.rb.velocity;
		};
	}

	// The power bar's height as a cannon or the ballista last read it while aiming: they read it each frame before the
	// bar's clip moves it on, so they fire with the height of the frame before the release.
	static float s_Read;

	// Finger down on a world point, held for some frames, released. Returns the point under the finger at release.
	static Vector2 Fire(Vector3 world, int frames)
	{
		Vector2 p = Camera.main.WorldToScreenPoint(world);
		Game.Touch(TouchPhase.Began, p);
		Game.Step();
		for (int i = 0; i < frames; i++) { s_Read = Mask(Game.cc.cannonRef).rect.height; Game.Touch(TouchPhase.Moved, p); Game.Step(); }
		Vector2 under = Camera.main.ScreenToWorldPoint(p);
		Game.Touch(TouchPhase.Ended, p);
		Game.Step();
		Input.ClearTouches();
		return under;
	}

	// The start's player's launch (a third of a second's hold), keeping s_Read.
	static void Launch()
	{
		int frames = 0;
		float seen = 0f;
		Game.Launch(() => { s_Read = seen; seen = Mask(Game.cc.cannonRef).rect.height; return frames++ == 20; });
	}

	static float AngleOf(Vector2 v) { return Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg; }
	static float AngleBetween(Vector2 a, Vector2 b) { return Mathf.Abs(AngleOf(a) - AngleOf(b)); }

	static float CannonPower(GameInfoController cc, int selected)
	{
		switch (selected)
		{
			case 0: return cc.cannon_1_shoot_power;
			case 1: return cc.cannon_2_shoot_power;
			case 3: return cc.cannon_4_shoot_power;
			case 5: return cc.cannon_6_shoot_power;
			case 7: return cc.cannon_8_shoot_power;
			case 8: return cc.cannon_9_shoot_power;
			default: return cc.cannon_10_shoot_power;
		}
	}

	// The cannon's pivot (the point the barrel turns about, which the script aims from) and its muzzle.
	static void Parts(GameObject launcher, out Transform pivot, out Transform end)
	{
		CannonScript cs = launcher.GetComponent<CannonScript>();
		Cannon_10Script c10 = launcher.GetComponent<Cannon_10Script>();
		cannon_7Script c7 = launcher.GetComponent<cannon_7Script>();
		if (cs != null) { pivot = cs.turret.transform; end = cs.turretEnd.transform; }
		else if (c10 != null) { pivot = c10.turret_actual_center_pos.transform; end = c10.turretEnd.transform; }
		else { pivot = c7.fixShootRotationPos.transform; end = c7.turretEnd.transform; }
	}

	// The power bar's mask, whose height the launcher reads as the bar's strength.
	static RectTransform Mask(GameObject l)
	{
		if (l.GetComponent<CannonScript>() != null) return l.GetComponent<CannonScript>().powerBarMaskStrengthRef;
		if (l.GetComponent<Cannon_10Script>() != null) return l.GetComponent<Cannon_10Script>().powerBarMaskStrengthRef;
		if (l.GetComponent<cannon_3Script>() != null) return l.GetComponent<cannon_3Script>().powerBarMaskStrengthRef;
		if (l.GetComponent<cannon_5Script>() != null) return l.GetComponent<cannon_5Script>().powerBarMaskStrengthRef;
		return l.GetComponent<cannon_7Script>().powerBarMaskStrengthRef;
	}

	static void AssertClose(Vector2 expected, Vector2 actual, float tolerance)
	{
		Assert.True((expected - actual).magnitude <= tolerance, "expected " + expected + " got " + actual);
	}

	// ---- the standard cannons and cannon 10 ----

	[Theory]
	[InlineData(0)] [InlineData(1)] [InlineData(3)] [InlineData(5)] [InlineData(7)] [InlineData(8)] [InlineData(9)]
	public void A_cannon_aims_at_the_touch_and_fires_the_character_out_of_its_muzzle(int selected)
	{
		GameInfoController cc = StartWith(selected);
		GameObject launcher = cc.cannonRef;
		Assert.Equal("cannon" + (selected + 1), launcher.name);
		UnitScript us = cc.unitScriptRef;
		Transform pivot, end;
		Parts(launcher, out pivot, out end);
		Assert.False(us.gameObject.activeSelf);

		WatchRelease();
		Launch();

		// The barrel turned up towards the touch (ahead and up of the cannon).
		Vector2 barrel = (end.position - pivot.position).normalized;
		Assert.InRange(AngleOf(barrel), 1f, 60f);
		// The character left the muzzle with the impulse (bar strength x power + 20) along the barrel.
		Assert.True(s_Fired);
		AssertClose(end.position, s_Pos, 0.001f);
		AssertClose(barrel * ((s_Read * 0.05f * CannonPower(cc, selected) + 20f) / us.rb.mass), s_Vel, 0.01f);
		// The camera follows it; On_Cannon_Shoot gave it its launch spin.
		Assert.Same(cc.unit, cc.cameraFollowRef.objectToFollow);
		Assert.True(us.rb.angularVelocity < 0f);
		if (selected == 7)
		{
			// cannon8's laser joins the muzzle to the character.
			LineRenderer lr = launcher.GetComponent<LineRenderer>();
			Assert.True(lr.enabled && launcher.GetComponent<cannon_8LaserScript>().enabled);
			Assert.Equal(end.position, lr.GetPosition(0));
			Assert.Equal(cc.unit.transform.position, lr.GetPosition(1));
			// It is drawn on the character's layer, just below it.
			Assert.Equal("unit", lr.sortingLayerName);
			Assert.Equal(-1, lr.sortingOrder);
		}

		Assert.True(Game.RunUntilGameOver(120f));
		Assert.True(launcher == null);
		Assert.Empty(EngineHost.Exceptions);
	}

	// ---- the bow, the giant slingshot and the ballista ----

	[Theory]
	[InlineData(2)] [InlineData(4)] [InlineData(6)]
	public void The_bow_slingshot_and_ballista_launch_the_character_they_hold(int selected)
	{
		// A jetpack in the first goodie slot: the player fires it in flight, which frees the character from the arrow.
		GameInfoController cc = StartWith(selected, c => { c.boughtGoodies[0] = true; c.goodie1BTNSelected = 0; });
		GameObject launcher = cc.cannonRef;
		Assert.Equal("cannon" + (selected + 1), launcher.name);
		UnitScript us = cc.unitScriptRef;
		// The character waits in the launcher, held by the joint the launcher added.
		Assert.True(us.gameObject.activeSelf);
		AssertClose(new Vector2(7f, 3.6f), us.transform.position, 0.05f);
		Assert.False(us.allowedToControl);

		WatchRelease();
		Launch();
		Rigidbody2D arrow = null;
		if (selected == 2)
		{
			// The string point followed the finger; the release freed every joint holding the arrow and the character,
			// and drove the arrow from the string point through the character.
			cannon_3Script bow = launcher.GetComponent<cannon_3Script>();
			AssertClose(Game.AimPoint(), bow.stringsConnectorPos.transform.position, 0.2f);
			foreach (Joint2D j in bow.holder3.GetComponents<Joint2D>()) Assert.False(j.enabled);
			Assert.False(bow.arrow.GetComponent<SpringJoint2D>().enabled);
			arrow = bow.arrow;
			Vector2 dir = new Vector2(7f, 3.6f) - (Vector2)Game.AimPoint();
			Assert.InRange(AngleBetween(new Vector2(dir.x, dir.y * 1.3f), us.rb.velocity), 0f, 2f);
		}
		else if (selected == 4)
		{
			// The string point is let go; a moment later its speed, scaled by the bar, is handed to the character.
			cannon_5Script sling = launcher.GetComponent<cannon_5Script>();
			Rigidbody2D point = sling.stringsConnectorPos.GetComponent<Rigidbody2D>();
			Assert.False(point.isKinematic);
			for (int i = 0; i < 30 && us.rb.mass != 4f; i++) { Game.Player(); Game.Step(); }
			Assert.Equal(4f, us.rb.mass);
			Assert.False(sling.stringsConnectorPos.GetComponent<HingeJoint2D>().enabled);
			Assert.Equal(point.velocity, us.rb.velocity);
			Assert.True(us.rb.velocity.x > 20f && us.rb.velocity.y > 0f);
			Assert.Equal(cc.unit_gravity, us.rb.gravityScale);
		}
		else
		{
			// The ballista fires the character along its barrel, the bolt freed and hinged to it.
			cannon_7Script ballista = launcher.GetComponent<cannon_7Script>();
			Transform pivot, end;
			Parts(launcher, out pivot, out end);
			Vector2 barrel = (end.position - pivot.position).normalized;
			Assert.True(s_Fired);
			AssertClose(barrel * ((s_Read * 0.05f * cc.cannon_7_shoot_power + 20f) / us.rb.mass), s_Vel, 0.01f);
			foreach (Joint2D j in ballista.holder3.GetComponents<Joint2D>()) Assert.False(j.enabled);
			arrow = ballista.arrowRB;
			Assert.False(arrow.isKinematic);
		}
		if (arrow != null)
		{
			bowArrow_Script bas = arrow.GetComponent<bowArrow_Script>();
			Assert.Null(arrow.transform.parent);
			Assert.True(bas.enabled && bas.blood.activeSelf);
			Assert.Same(us.rb, bas.arrowToUnitJoint.connectedBody);
			Assert.Same(bas, us.spearArrowRef);
			// The character rides the arrow.
			AssertClose(us.rb.velocity, arrow.velocity, 0.01f);
		}
		Assert.True(us.allowedToControl);
		Assert.Same(cc.unit, cc.cameraFollowRef.objectToFollow);

		Assert.True(Game.RunUntilGameOver(120f));
		if (arrow != null)
		{
			// The jetpack disconnected the arrow.
			Assert.True(arrow.GetComponent<bowArrow_Script>().arrowToUnitJoint == null);
			Assert.Null(us.spearArrowRef);
		}
		Assert.True(launcher == null);
		Assert.Empty(EngineHost.Exceptions);
	}

	// ---- the spare cannon met in flight ----

	// The ground roll of the enemy spawner picks only the spare cannon (enemy_11) until one appears.
	static void SpawnOnlySpareCannons(GameInfoController cc)
	{
		cc.spawnMin = cc.e_11_start_offset;
		cc.spawnMax = cc.e_11_start_offset + cc.e_11_possibility;
	}

	static GameObject StepUntilSpareCannon(GameInfoController cc, int min, int max)
	{
		GameObject spare = null;
		for (int i = 0; i < 3000 && spare == null; i++) { Game.Player(); Game.Step(); spare = GameObject.Find("enemy_11"); }
		Assert.NotNull(spare);
		cc.spawnMin = min;
		cc.spawnMax = max;
		return spare;
	}

	[Fact]
	public void The_spare_cannon_met_in_flight_catches_the_character_and_fires_it_again()
	{
		GameInfoController cc = StartWith(5, c => c.boughtCannon[0] = true);
		UnitScript us = cc.unitScriptRef;
		int min = cc.spawnMin, max = cc.spawnMax;
		SpawnOnlySpareCannons(cc);
		Game.Launch();
		GameObject spare = StepUntilSpareCannon(cc, min, max);
		CannonScript cs = spare.GetComponent<CannonScript>();
		Assert.False(cs.enabled);
		// The spawner placed it on the ground ahead, which this slow flight passes high over: put it in the way.
		spare.transform.position = us.transform.position + new Vector3(1.5f, -1f, 0f);

		for (int i = 0; i < 10 && us.gameObject.activeSelf; i++) { Game.Player(); Game.Step(); }
		// Caught: the character is hidden inside, the spare cannon takes over, the camera frames it.
		Assert.False(us.gameObject.activeSelf);
		Assert.True(cs.enabled && cs.bubbleHolder.activeSelf);
		Assert.Null(cc.cameraFollowRef.objectToFollow);
		Assert.InRange(Camera.main.transform.position.x, spare.transform.position.x, spare.transform.position.x + 4f);

		// The player taps: the spare cannon fires the character from its muzzle with cannon 1's power.
		WatchRelease();
		for (int i = 0; i < 120 && !s_Fired; i++) { Game.Player(); Game.Step(); }
		Assert.True(s_Fired);
		AssertClose(cs.turretEnd.transform.position, s_Pos, 0.001f);
		Vector2 barrel = (cs.turretEnd.transform.position - cs.turret.transform.position).normalized;
		AssertClose(barrel * ((cs.powerBarMaskStrengthRef.rect.height * 0.05f * cc.cannon_1_shoot_power + 20f) / us.rb.mass), s_Vel, 0.01f);
		Assert.True(us.gameObject.activeSelf);
		Assert.Equal("enemy_11_can_be_destroyed_now", spare.name);
		Assert.False(cc.GameLevelControllerScriptRef.extraCannonSpawned);
		Assert.Same(cc.unit, cc.cameraFollowRef.objectToFollow);

		Assert.True(Game.RunUntilGameOver(120f));
		Assert.Empty(EngineHost.Exceptions);
	}

	// ---- launchers left far behind are removed ----

	[Fact]
	public void Launchers_far_behind_the_character_are_removed()
	{
		GameInfoController cc = StartWith(5, c => c.boughtCannon[0] = true);
		UnitScript us = cc.unitScriptRef;
		GameObject launcher = cc.cannonRef;
		float launcherX = launcher.transform.position.x;
		int min = cc.spawnMin, max = cc.spawnMax;
		SpawnOnlySpareCannons(cc);
		Game.Launch();
		GameObject spare = StepUntilSpareCannon(cc, min, max);
		float spareX = spare.transform.position.x;

		// The launcher goes at its next two-second check once the character is 30 past it; the spare cannon the
		// character flew over goes when it falls behind the view, and the spawner may place another one.
		bool launcherGone = false, spareGone = false;
		float passed = -1f;
		for (int i = 0; i < 6000 && !(launcherGone && spareGone); i++)
		{
			Game.Player();
			Game.Step();
			if (passed < 0f && us.transform.position.x > launcherX + 30f) passed = Time.time;
			if (!launcherGone && launcher == null) { launcherGone = true; Assert.True(passed >= 0f); }
			if (!launcherGone && passed >= 0f) Assert.True(Time.time < passed + 2.1f);
			if (!spareGone && spare == null)
			{
				spareGone = true;
				Assert.True(Camera.main.transform.position.x - cc.cameraDivided - 10f > spareX);
				Assert.False(cc.GameLevelControllerScriptRef.extraCannonSpawned);
			}
		}
		Assert.True(launcherGone && spareGone);
		Assert.Empty(EngineHost.Exceptions);
	}

	// ---- the rules the launches rest on ----

	// The bar swings while the player aims, and its height at the release sets the strength: height x 0.05, times the
	// cannon's power, plus the lowest offset 20, is the impulse; the bow reads the height at the release and takes a
	// fifth of that strength on its pull. A longer hold on the rising bar fires harder.
	[Theory]
	[InlineData(3)] [InlineData(2)]
	public void The_power_bar_swings_and_the_moment_of_release_sets_the_launch_strength(int selected)
	{
		float[] speeds = new float[2];
		for (int run = 0; run < 2; run++)
		{
			GameInfoController cc = StartWith(selected);
			UnitScript us = cc.unitScriptRef;
			int frames = run == 0 ? 20 : 40;
			WatchRelease();
			if (selected == 3)
			{
				Transform pivot, end;
				Parts(cc.cannonRef, out pivot, out end);
				Fire(pivot.position + new Vector3(4f, 4f, 0f), frames);
				Assert.True(s_Fired);
				float expected = (s_Read * 0.05f * cc.cannon_4_shoot_power + 20f) / us.rb.mass;
				Assert.InRange(s_Vel.magnitude, 0.999f * expected, 1.001f * expected);
				speeds[run] = s_Vel.magnitude;
			}
			else
			{
				cannon_3Script bow = cc.cannonRef.GetComponent<cannon_3Script>();
				Vector2 pull = Fire(new Vector2(-2f, 1f), frames);
				Assert.True(s_Fired);
				Game.Step();
				// The pull's force acts for one physics step on the arrow, which carries the character.
				Vector2 dir = s_Pos - pull;
				float force = dir.x * dir.magnitude * cc.bow_power * (Mask(cc.cannonRef).rect.height * 0.05f * 0.2f);
				float vx = force * Time.fixedDeltaTime / (us.rb.mass + bow.arrow.mass);
				Assert.InRange(us.rb.velocity.x, 0.98f * vx, 1.02f * vx);
				speeds[run] = us.rb.velocity.x;
			}
		}
		Assert.True(speeds[1] > speeds[0] * 1.2f, speeds[0] + " then " + speeds[1]);
	}

	// A shot released with the bar at its top (over 98) sets the character on fire (Shot_Cannon_At_100_Percent_So_Give_Reward);
	// not below it, not with the starter cannon (cannonSelected 5), not with the slingshot.
	[Theory]
	[InlineData(0, 98f, true)] [InlineData(0, 90f, false)] [InlineData(5, 98f, false)] [InlineData(9, 98f, true)]
	[InlineData(2, 98f, true)] [InlineData(6, 98f, true)] [InlineData(4, 98f, false)]
	public void A_shot_released_at_the_top_of_the_bar_is_rewarded(int selected, float over, bool rewarded)
	{
		GameInfoController cc = StartWith(selected);
		RectTransform mask = Mask(cc.cannonRef);
		int fires = cc.number_of_times_got_on_fire;
		Game.Launch(() => mask.rect.height > over);
		Assert.InRange(mask.rect.height, over, over + 5f);
		Assert.Equal(rewarded, cc.unitScriptRef.isOnFire);
		Assert.Equal(rewarded, cc.unitScriptRef.fire.gameObject.activeSelf);
		Assert.Equal(fires + (rewarded && cc.Logged_In ? 1 : 0), cc.number_of_times_got_on_fire);
	}

	// The barrel follows the finger within its limits (cannons: between asin(-0.25) and acos(0.1), cannon9 up to
	// acos(0.7), the ballista's barrel 20 degrees above its turret's limits), and the character leaves along the barrel.
	[Theory]
	[InlineData(3, 4f, 4f, float.NaN)] [InlineData(3, -3f, 4f, 84.26f)] [InlineData(3, 4f, -3f, -14.48f)]
	[InlineData(8, 0.5f, 6f, 45.57f)] [InlineData(6, -3f, 4f, 73.13f)]
	public void The_character_leaves_along_the_barrel_turned_to_the_finger(int selected, float dx, float dy, float limit)
	{
		GameInfoController cc = StartWith(selected);
		Transform pivot, end;
		Parts(cc.cannonRef, out pivot, out end);
		WatchRelease();
		Vector2 under = Fire(pivot.position + new Vector3(dx, dy, 0f), 400);
		Assert.True(s_Fired);
		float expected = float.IsNaN(limit) ? AngleOf(under - (Vector2)pivot.position) : limit;
		Assert.Equal(expected, AngleOf(end.position - pivot.position), 0);
		Assert.Equal(expected, AngleOf(s_Vel), 0);
	}

	// The bow drives the arrow from the string point through the character, its string point kept to x in [-6, 7] and
	// y in [0, 7], the upward part of the force raised by 1.3.
	[Fact]
	public void The_bow_shoots_from_the_string_point_through_the_character()
	{
		GameInfoController cc = StartWith(2);
		cannon_3Script bow = cc.cannonRef.GetComponent<cannon_3Script>();
		Fire(new Vector3(-10f, -4f, 0f), 30);
		Assert.Equal(new Vector2(-6f, 0f), (Vector2)bow.stringsConnectorPos.transform.position);
		Game.Step();
		Vector2 dir = new Vector2(7f, 3.6f) - new Vector2(-6f, 0f);
		Assert.InRange(AngleBetween(new Vector2(dir.x, dir.y * 1.3f), cc.unitScriptRef.rb.velocity), 0f, 1.5f);
	}
}
