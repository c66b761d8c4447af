// Animation events: the start runs the events of the clips the scripts play (play/AnimationEvents.cs), so the
// saw's bite ends a run and a collected pickup goes back to the pool.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class AnimationEventTests
{
	GameInfoController cc;
	UnitScript us;

	void Launch()
	{
		cc = Game.Start(Directory.CreateTempSubdirectory().FullName, 1, SystemLanguage.English);
		cc.first_shoot_explained = true;
		// Released at the top of the power bar: a long flight.
		RectTransform bar = cc.cannonRef.GetComponent<CannonScript>().powerBarMaskStrengthRef;
		Game.Launch(() => bar.rect.height > 98f);
		us = cc.unitScriptRef;
		Game.Step();
	}

	// Steps the game (no automatic player) until done, for at most `seconds` of play time.
	static bool Until(Func<bool> done, float seconds)
	{
		float end = Time.realtimeSinceStartup + seconds;
		while (!done() && Time.realtimeSinceStartup < end) Game.Step();
		return done();
	}

	[Fact]
	public void The_saws_clip_bites_a_trapped_character_and_the_run_ends()
	{
		Launch();
		// Low, under the saw (between its corners, below them), spawned and played as GameLevelController does.
		us.transform.position = new Vector3(us.transform.position.x, 1f, 0f);
		GameObject saw = (GameObject)UnityEngine.Object.Instantiate(cc.enemy_10, us.transform.position + new Vector3(0.6f, 1.36f, 0f), Quaternion.identity);
		saw.name = "enemy_10";
		saw.GetComponent<Animator>().Play("enemy_10Animation", -1, UnityEngine.Random.Range(0.4f, 0.6f));
		Transform teeth = saw.GetComponent<Enemy_10Script>().col_teeth.transform;
		Assert.True(Until(() => us.transform.parent == teeth, 1f), "not trapped");
		Assert.False(cc.gameOver);

		Assert.True(Game.RunUntilGameOver(10f));
		Assert.True(us.dead && us.wasItABloodyEnd);
		Assert.Contains(10, cc.list_of_hit_items);
		Assert.Contains("eaten", Debug.History);
		Assert.False(saw.GetComponent<Animator>().enabled);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void A_collected_pickup_goes_back_to_the_pool_and_its_slot_frees()
	{
		Launch();
		// As Spawn_Pickup does with a free bag of the pool, but in the character's path.
		GameObject bag = Array.Find(cc.GameLevelControllerScriptRef.enemy_7, b => !b.activeSelf);
		Enemy_7Script s = bag.GetComponent<Enemy_7Script>();
		bag.transform.position = us.transform.position + (Vector3)(us.rb.velocity * 0.05f);
		s.col.enabled = true;
		s.col.gameObject.SetActive(true);
		s.randomizeItem();
		bag.SetActive(true);
		Assert.True(Until(() => bag.transform.parent == Camera.main.transform, 1f), "not collected");

		// The collect clip ends: the bag is back under the pools, then falls behind the view and its slot is free.
		Assert.True(Until(() => bag.transform.parent == cc.pools.transform, 1.5f));
		Assert.True(Until(() => !bag.activeSelf, 5f));
		Assert.Empty(EngineHost.Exceptions);
	}
}
