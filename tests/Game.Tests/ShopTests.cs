/*
 * Drives the launcher shop and the character shop inside the running game. Each test starts a new
 * save in a temporary folder and plays one run to game over. It then opens a shop from the
 * game-over window and works its controls by calling the click handlers and stepping frames.
 * Select imitates a finger drag on the carousel and waits for the snap, and Icon reads an item's
 * tint. The asserts check texts, the selector, the shopper's face, gold, saved flags, and that the
 * next run flies with the equipped launcher.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;

// The launcher shop and the character shop, opened from the game-over window through the fades.
public class ShopTests
{
	// Carousel positions (play/Menus.cs lays the buttons out in the purchase chain): 0 cannon 6 (free, equipped at
	// first), 1 slingshot, 2 cannon 4, 3 bow, ... 9 cannon 8.
	const int Slingshot = 1, Cannon4 = 2, Bow = 3;

	/// <summary>
	/// A new temporary folder per call means no save carries over between tests. The run must reach
	/// game over within the 120 passed to RunUntilGameOver, or the test fails here.
	/// </summary>
	static GameInfoController StartAtGameOver(SystemLanguage language)
	{
		Game.Start(Directory.CreateTempSubdirectory().FullName, 1, language);
		Game.Launch();
		Assert.True(Game.RunUntilGameOver(120f));
		return Game.cc;
	}

	// The game-over window's shop button: the fade covers the screen, the shop opens, the fade lifts.
	static Shop OpenShop(GameInfoController cc)
	{
		// Calling the handler directly skips pointer events. The null check fails here rather than
		// at the first use of the shop.
		cc.gameOverScriptRef.ClickedShop();
		Game.Run(1.5f);
		Assert.NotNull(cc.shop_script_ref);
		return cc.shop_script_ref;
	}

	static void CloseShop(GameInfoController cc)
	{
		// Waiting 1.5 seconds lets the closing fade finish before the next assert or restart;
		// afterwards shop_script_ref reads as null.
		cc.shop_script_ref.Clicked_Close_Shop();
		Game.Run(1.5f);
	}

	// The player drags the row (the scroll view moves it under the finger) and lets go a little off item k.
	static void Select(cannonScroller cs, int k)
	{
		cs.StartDrag();
		// Item k rests at x = -k * 132, so this leaves the row 40 short of it: for k = 2 the row
		// is put at -224 while the snap target is -264.
		cs.holderMover.anchoredPosition = new Vector2(-k * 132f + 40f, 0f);
		Game.Step();
		cs.EndDrag();
		// Steps until the row lies within 0.5 of item k's spot, for at most 600 frames; the snap,
		// not the drag, has to cover the last 40 units.
		for (int i = 0; i < 600 && Mathf.Abs(cs.holderMover.anchoredPosition.x + k * 132f) > 0.5f; i++) Game.Step();
		// One further frame after settling, before callers read the shop's state.
		Game.Step();
	}

	static Color Icon(cannonScroller cs, int k)
	{
		// The tint of the first child listed in the button's ChildsMany; the tests expect grey for
		// a locked item and white for a bought one.
		return cs.bttns[k].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color;
	}

	[Fact]
	public void Browsing_shows_each_launcher_translated_greys_locked_ones_snaps_and_marks_the_equipped_one()
	{
		GameInfoController cc = StartAtGameOver(SystemLanguage.French);
		// Id 4 is the launcher at carousel position 1 (Slingshot); marking it bought and selected
		// makes it the equipped one when the shop opens.
		cc.boughtCannon[4] = true; // the slingshot bought and equipped on an earlier visit
		cc.cannonSelected = 4;
		cc.playerGold = 100000;
		Shop shop = OpenShop(cc);
		cannonScroller cs = shop.cannonScrollerRef;
		Text button = shop.buyTranslation.GetComponent<Text>();

		// The selector marks the equipped item, compared by world x to three decimals.
		Assert.Equal(cs.bttns[Slingshot].transform.position.x, shop.selectorCannons.transform.position.x, 3);
		Assert.Equal("Le Lanceur du cirque - Gratuit\nGarde-le... Je crois que les clowns ne le cherchent plus.", shop.titletxt.text);
		Assert.Equal("Équiper", button.text);

		Select(cs, Cannon4);
		Assert.Equal(Cannon4, cs.currentlySelectedItem);
		// Precision 0 checks that the snap landed on -264 for Cannon4, to the nearest unit.
		Assert.Equal(-Cannon4 * 132f, cs.holderMover.anchoredPosition.x, 0);
		Assert.Equal("Le Patriote - $12,000\nJ'ai trouvé ce bijou dans un musée il y a quelque temps. Il marche encore... je crois.", shop.titletxt.text);
		Assert.Equal("Acheter", button.text);
		// Browsing changes the text and the button label, but the selector stays on the equipped
		// slingshot.
		Assert.Equal(shop.selectorCannons.transform.position.x, cs.bttns[Slingshot].transform.position.x, 3);

		Select(cs, Bow);
		// The bow follows cannon 4 in the chain, and cannon 4 is not bought, so the bow shows the
		// lock text and a grey icon while the bought slingshot stays white.
		Assert.Equal("Achète d'abord le lanceur précédent pour débloquer celui-ci !", shop.titletxt.text);
		Assert.Equal(Color.grey, Icon(cs, Bow));
		Assert.Equal(Color.white, Icon(cs, Slingshot));
	}

	[Fact]
	public void Buying_and_equipping_from_the_game_over_window_then_the_next_run_launches_with_it()
	{
		GameInfoController cc = StartAtGameOver(SystemLanguage.English);
		// Adds enough for the slingshot's 4000 price; gold holds the amount before the purchase
		// for comparison.
		cc.playerGold += 10000;
		int gold = cc.playerGold;
		Shop shop = OpenShop(cc);
		cannonScroller cs = shop.cannonScrollerRef;

		Select(cs, Slingshot);
		shop.Clicked_Buy();
		Assert.Equal(gold - 4000, cc.playerGold);
		Assert.True(cc.boughtCannon[4]);
		// Buying does not equip: id 5, the cannon 6 equipped at first, stays selected.
		Assert.Equal(5, cc.cannonSelected);
		// Wiping the in-memory gold and flag before Load proves both came back from the save file.
		cc.playerGold = 0;
		cc.boughtCannon[4] = false;
		cc.Load();
		Assert.Equal(gold - 4000, cc.playerGold);
		Assert.True(cc.boughtCannon[4]);

		// A frame for the button label to change to Equip.
		Game.Step();
		Assert.Equal("Equip", shop.buyTranslation.GetComponent<Text>().text);
		// A second click on a bought item equips it.
		shop.Clicked_Buy();
		Game.Step();
		Assert.Equal(4, cc.cannonSelected);
		Assert.Equal("Equipped", shop.buyTranslation.GetComponent<Text>().text);
		Assert.Equal(cs.bttns[Slingshot].transform.position.x, shop.selectorCannons.transform.position.x, 3);

		CloseShop(cc);
		// Restart rebuilds the scene, so the new controller is read from Game.cc; id 4 comes up as
		// the object named cannon5 with a cannon_5Script.
		Game.Restart();
		Assert.Equal("cannon5", Game.cc.cannonRef.name);
		Assert.NotNull(Game.cc.cannonRef.GetComponent<cannon_5Script>());
		Game.Launch();
		Assert.True(Game.RunUntilGameOver(120f));
		// The unit launched with the slingshot must travel past x = 20.
		Assert.True(Game.cc.unit.transform.position.x > 20f);
	}

	[Fact]
	public void The_shopper_guys_face_follows_the_item_and_the_locked_window_hides_its_first_button_under_100000_gold()
	{
		GameInfoController cc = StartAtGameOver(SystemLanguage.English);
		// 50000 gold affords the slingshot's 4000, which gives the happy face when it is selected.
		cc.playerGold = 50000;
		Shop shop = OpenShop(cc);
		cannonScroller cs = shop.cannonScrollerRef;
		Animator face = shop.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().face_animator;

		Assert.Equal("averagefaceAnimation", face.CurrentState); // cannon 6: "cool"
		Select(cs, Slingshot);
		Assert.Equal("faceAnimation_6", face.CurrentState);      // "happy"
		Select(cs, Bow);
		Assert.Equal("faceAnimation_4", face.CurrentState);      // locked: worried
		// Below the 4000 price, the same item gives the normal face instead.
		cc.playerGold = 100;
		Select(cs, Slingshot);
		Assert.Equal("faceAnimation_5", face.CurrentState);      // can't afford: normal

		// Searches inactive children too, since the test switches the window on itself and gives
		// it a frame.
		Locked_Shop_Window locked = shop.GetComponentInChildren<Locked_Shop_Window>(true);
		locked.gameObject.SetActive(true);
		Game.Step();
		// At 100 gold, under 100000, the first button is hidden and the second sits at local x =
		// -2.62.
		Assert.False(locked.btn1.activeSelf);
		Assert.Equal(-2.62f, locked.btn2.transform.localPosition.x, 3);

		CloseShop(cc);
		// The shop is reopened after gold is raised; at exactly 100000 the first button shows.
		cc.playerGold = 100000;
		locked = OpenShop(cc).GetComponentInChildren<Locked_Shop_Window>(true);
		locked.gameObject.SetActive(true);
		Game.Step();
		Assert.True(locked.btn1.activeSelf);
	}

	[Fact]
	public void The_bow_explanation_shows_once_pauses_the_game_and_ok_resumes_and_remembers_it()
	{
		// Starts from a new save instead of game over, marks the bow (id 2) bought and equipped,
		// and restarts so the scene is built with it as cannon3.
		GameInfoController cc = Game.Start(Directory.CreateTempSubdirectory().FullName, 1, SystemLanguage.English);
		cc.boughtCannon[2] = true;
		cc.cannonSelected = 2;
		Game.Restart();
		cc = Game.cc;
		Assert.Equal("cannon3", cc.cannonRef.name);
		GameObject window = cc.GUIScriptRef.explain_bow_window_scr.gameObject;

		Game.Launch();
		// Waits up to 180 frames after launch for the window to appear.
		for (int i = 0; i < 180 && !window.activeSelf; i++) Game.Step();
		Assert.True(window.activeSelf);
		// One frame after the window opens, the time scale is 0 and the controller reports paused.
		Game.Step();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(cc.isPaused);
		// Thirty frames with no movement show the flight is really frozen, not just flagged.
		Vector3 at = cc.unit.transform.position;
		for (int i = 0; i < 30; i++) Game.Step();
		Assert.Equal(at, cc.unit.transform.position);

		// Ok restores the controller's gameTimeScale, not a fixed 1.
		cc.GUIScriptRef.explain_bow_window_scr.Clicked_Ok();
		Assert.Equal(cc.gameTimeScale, Time.timeScale);
		Assert.False(cc.isPaused);
		Assert.False(window.activeSelf);
		// Clearing the flag before Load shows the ok was written to the save.
		cc.bow_arrow_explained_player_clicked_ok = false;
		cc.Load();
		Assert.True(cc.bow_arrow_explained_player_clicked_ok);

		Assert.True(Game.RunUntilGameOver(120f));
		Game.Restart();
		Game.Launch();
		window = Game.cc.GUIScriptRef.explain_bow_window_scr.gameObject;
		// After the next restart the window stays shut for 150 frames, so it is shown once per
		// save.
		for (int i = 0; i < 150; i++) { Game.Step(); Assert.False(window.activeSelf); }
	}

	[Fact]
	public void Both_shops_open_and_close_through_the_fades_back_to_a_playable_game()
	{
		GameInfoController cc = StartAtGameOver(SystemLanguage.English);
		// Baseline of engine exceptions, so only those raised while the shops are used count.
		int errors = EngineHost.Exceptions.Count;
		UnitScript unit = cc.unit.GetComponent<UnitScript>();
		Button settings = cc.settings_button_ref.GetComponent<Button>();
		GroundAndSky gas = cc.GroundAndSkyRef.GetComponent<GroundAndSky>();
		// The camera and ground enabled states are recorded to be compared after both shops close.
		bool camera = cc.cameramain.enabled, ground = gas.enabled;

		Shop shop = OpenShop(cc);
		Assert.True(shop.gameObject.activeInHierarchy);
		Assert.False(unit.enabled);
		Assert.False(settings.enabled);
		// While the shop is open, the game-over window is moved up to y = 500 and the character
		// and the settings button are disabled.
		Assert.Equal(500f, cc.gameOverScriptRef.transform.localPosition.y);
		CloseShop(cc);
		// Unity's overloaded == reports destroyed objects as null, which Assert.Null would not
		// see; this checks that the shop was destroyed and the reference cleared.
		Assert.True(cc.shop_script_ref == null);
		Assert.True(shop == null);

		// The character shop is waited on for one second, and it switches the mixer to the in-shop
		// snapshot and back to unpaused on close.
		cc.gameOverScriptRef.ClickedCharacterShop();
		Game.Run(1f);
		characterShop charShop = cc.GUIScriptRef.charShopScriptRef;
		Assert.NotNull(charShop);
		Assert.Same(AudioController.control.in_shop, AudioMixerSnapshot.Active);
		Assert.False(unit.enabled);
		charShop.Clicked_Close_CharShop();
		Game.Run(1f);
		Assert.True(charShop == null);
		Assert.Same(AudioController.control.unpaused, AudioMixerSnapshot.Active);

		// Back as before the shops: the window in place, the character and settings button on, the frozen view kept.
		Assert.Equal(0f, cc.gameOverScriptRef.transform.localPosition.y);
		Assert.True(unit.enabled);
		Assert.True(settings.enabled);
		Assert.Equal(camera, cc.cameramain.enabled);
		Assert.Equal(ground, gas.enabled);
		Assert.False(cc.fade.gameObject.activeSelf);
		Assert.Equal(errors, EngineHost.Exceptions.Count);

		// A restart after both shops must still launch and fly past x = 20.
		Game.Restart();
		Game.Launch();
		Assert.True(Game.RunUntilGameOver(120f));
		Assert.True(Game.cc.unit.transform.position.x > 20f);
	}

	// Rules of the buy button: the chain 5, 4, 3, 2, 0, 6, 1, 8, 9, 7 (only the next one can be bought), the price
	// check, and equipping only what was bought.
	[Fact]
	public void Rules_buying_follows_the_chain_and_the_price_and_only_bought_launchers_are_equipped()
	{
		GameInfoController cc = StartAtGameOver(SystemLanguage.English);
		Shop shop = OpenShop(cc);
		cannonScroller cs = shop.cannonScrollerRef;

		// One gold short of the slingshot's 4000: gold, the flag and the selection stay as they
		// were, and the text names the price.
		cc.playerGold = 3999;
		Select(cs, Slingshot);
		shop.Clicked_Buy();
		Assert.Equal(3999, cc.playerGold);
		Assert.False(cc.boughtCannon[4]);
		Assert.Equal(5, cc.cannonSelected);
		Assert.Equal("You can't afford this yet ($4,000)", shop.titletxt.text);

		cc.playerGold = 3000000;
		int spent = 0;
		// Walks the carousel from position 1. Before buying item k it tries k + 1, which is locked
		// because k is not yet bought.
		for (int k = 1; k < cs.bttns.Length; k++)
		{
			// The ID component maps a carousel position to the launcher id used by boughtCannon
			// and cannonPrice.
			int id = cs.bttns[k].GetComponent<ID>().IDnum;
			if (k + 1 < cs.bttns.Length)
			{
				int after = cs.bttns[k + 1].GetComponent<ID>().IDnum;
				Select(cs, k + 1);
				shop.Clicked_Buy();
				Assert.False(cc.boughtCannon[after]);
				Assert.Equal("Buy the previous launcher first to unlock this one!", shop.titletxt.text);
			}
			Select(cs, k);
			shop.Clicked_Buy();
			Assert.True(cc.boughtCannon[id]);
			// The running total checks each charge against cannonPrice, and cannonSelected stays 5
			// because buying never equips.
			spent += cs.cannonPrice[id];
			Assert.Equal(3000000 - spent, cc.playerGold);
			Assert.Equal(5, cc.cannonSelected);
		}
		// The sum of the prices of the nine launchers bought in the loop.
		Assert.Equal(2921000, spent);

		// The item still selected is position 9, id 7 at the end of the chain; clicking buy on it
		// now equips it and leaves gold unchanged.
		shop.Clicked_Buy();
		Assert.Equal(7, cc.cannonSelected);
		Assert.Equal(3000000 - spent, cc.playerGold);
	}
}
