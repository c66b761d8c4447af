// The start: runs the game's main scene on the engine stand-in and plays it as a player would, printing the game's
// own log and what each run paid.
// Usage: dotnet run --project play -- [--data DIR] [--seed N] [--launches K] [--language English|French|...] [--goodies A,B,C,D]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the game from the command line: it parses the options, starts the scene, optionally loads
/// goodies, then plays each launch to game over and prints what the game's objects hold. It returns
/// 0 when every run ends, 1 when the launcher never gets ready or a run stalls, and 2 on an unknown
/// option.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		string data = null;
		int seed = 1, launches = 1;
		SystemLanguage language = SystemLanguage.English;
		bool verbose = false;
		string goodies = null;
		// Each option that takes a value reads the next argument and skips it with i++. If the
		// value is missing, next is "", so int.Parse and Enum.Parse throw, while --data and
		// --goodies just keep the empty string. Enum.Parse ignores case, so "french" selects
		// French.
		for (int i = 0; i < args.Length; i++)
		{
			string next = i + 1 < args.Length ? args[i + 1] : "";
			switch (args[i])
			{
				case "--data": data = next; i++; break;
				case "--seed": seed = int.Parse(next, CultureInfo.InvariantCulture); i++; break;
				case "--launches": launches = int.Parse(next, CultureInfo.InvariantCulture); i++; break;
				case "--language": language = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), next, true); i++; break;
				case "--verbose": verbose = true; break;
				case "--goodies": goodies = next; i++; break;
				// Any argument not matched above, including a stray value, prints the usage and
				// returns 2 before the game starts.
				default: Console.Error.WriteLine("usage: play [--data DIR] [--seed N] [--launches K] [--language NAME] [--goodies A,B,C,D] [--verbose]"); return 2;
			}
		}

		// The game's own log, without the lines it repeats every frame.
		Debug.Echo = false;
		// Holds the previous ordinary line so that only consecutive repeats are dropped: "A", "A",
		// "B", "A" prints A, B, A.
		string last = null;
		// Exceptions are keyed by their first line, so an error thrown every frame prints once
		// with a few stack frames; --verbose prints every occurrence in full.
		HashSet<string> errorsSeen = new HashSet<string>();
		Game.Log = line =>
		{
			if (line.StartsWith("EXCEPTION "))
			{
				string head = line.Split('\n')[0];
				// Add runs even with --verbose, so the head is recorded either way.
				if (errorsSeen.Add(head) || verbose) Console.WriteLine(verbose ? line : head + "\n" + FirstFrames(line));
				return;
			}
			if (line == last) return;
			last = line;
			Console.WriteLine("  | " + line);
		};

		Console.WriteLine("== start-up (seed " + seed + ", system language " + language + ")");
		// cc is read again from Game.cc after each restart and each run, and the later steps only
		// use that fresh reference.
		GameInfoController cc = Game.Start(data, seed, language);
		Console.WriteLine("== data folder " + Application.persistentDataPath);
		// When the tuning file is refused, the reason printed is whatever the GUI's debug text
		// shows.
		Console.WriteLine("== tuning file " + (cc.AuthorisedJson ? "accepted" : "refused: " + cc.GUIScriptRef.debug_text.text) + " (control strength "
			+ cc.control_strength + ", cannon6 power " + cc.cannon_6_shoot_power + ", ground spawn roll 0-" + cc.spawnMax + ", language " + GameInfoController.language + ")");
		// Prints which of these references are set, to show where start-up stopped.
		if (!Game.Ready)
		{
			Console.WriteLine("the launcher never became ready: unit " + (cc.unitScriptRef != null) + ", launcher " + (cc.cannonRef != null)
				+ ", enemies loaded " + (cc.enemy_1 != null) + ", fade up " + (cc.fade != null && cc.fade.gameObject.activeSelf)
				+ ", authorised tuning " + cc.AuthorisedJson);
			return 1;
		}

		// The goodies are saved first, and the restart then starts the first launch with them in
		// their slots.
		if (goodies != null) { PutGoodiesInSlots(cc, goodies); Console.WriteLine("== restart with goodies " + goodies); Game.Restart(); cc = Game.cc; }

		for (int run = 1; run <= launches; run++)
		{
			// These snapshots are taken before the launch so that Summary and GunAndGoodies can
			// print before and after values.
			int goldBefore = cc.playerGold, shellsBefore = cc.playerShells;
			GUIScript gui = cc.GUIScriptRef;
			int[] livesBefore = { gui.goodie1Lifes, gui.goodie2Lifes, gui.goodie3Lifes, gui.goodie4Lifes };
			Console.WriteLine("== launch " + run + ": " + cc.cannonRef.name + ", gold " + goldBefore);
			SceneryAndSounds(cc);
			// Played only grows, so the count taken here limits the sounds line below to this
			// run's sounds.
			int playedBefore = AndroidNativeAudio.Played.Count;
			Game.Launch();
			// If this returns false, the program stops with 1 and prints no summary.
			bool over = Game.RunUntilGameOver(600f);
			cc = Game.cc;
			if (!over) { Console.WriteLine("the run did not reach game over"); return 1; }
			Summary(cc, goldBefore, shellsBefore);
			Console.WriteLine("sounds played: " + string.Join(", ", AndroidNativeAudio.Played.GetRange(playedBefore, AndroidNativeAudio.Played.Count - playedBefore).ConvertAll(Path.GetFileName)));
			GunAndGoodies(cc, livesBefore);
			// There is no restart after the last run, so the final run's state is what remains at
			// exit.
			if (run < launches) { Console.WriteLine("== restart"); Game.Restart(); cc = Game.cc; }
		}
		if (EngineHost.Exceptions.Count > 0) Console.WriteLine("script exceptions: " + EngineHost.Exceptions.Count);
		return 0;
	}

	// What the game's objects hold after the game-over window paid out.
	static void Summary(GameInfoController cc, int goldBefore, int shellsBefore)
	{
		// Everything here is read from the game-over window and the controller after payout, and
		// nothing is changed.
		GameOverWindowScript gow = cc.gameOverScriptRef;
		Console.WriteLine("== game over");
		Console.WriteLine("distance reached: " + gow.distanceTXT.text + " m (record " + cc.distanceRecord.ToString("n0") + " m)");
		List<string> hits = new List<string>();
		foreach (int id in cc.list_of_hit_items) hits.Add(id.ToString());
		Console.WriteLine("enemies and items hit (list_of_hit_items): " + (hits.Count == 0 ? "none" : string.Join(", ", hits)));
		Console.WriteLine("hits so far: goomba " + cc.number_of_times_hit_goomba + ", small bird " + cc.number_of_times_hit_small_bird
			+ ", bombs " + cc.number_of_times_hit_bombs + ", ground spikes " + cc.number_of_times_hit_ground_spikes + ", on fire " + cc.number_of_times_got_on_fire);
		// Each reward box the window spawned carries a TwoTextChilds, whose child2 holds the
		// reward text.
		foreach (TwoTextChilds box in gow.spawnRewardBoxPoint.GetComponentsInChildren<TwoTextChilds>())
			Console.WriteLine("reward: " + box.child2.text);
		// The last entry is this run's earnings. An empty list prints 0.
		int earned = cc.cash_made_on_every_run.Count > 0 ? cc.cash_made_on_every_run[cc.cash_made_on_every_run.Count - 1] : 0;
		Console.WriteLine("cash earned: " + earned + ", gold " + goldBefore + " -> " + cc.playerGold + " (window shows " + gow.totalCashTXT.text + ")");
		Console.WriteLine("shells " + shellsBefore + " -> " + cc.playerShells + ", total play time " + cc.total_grinding_time + " s");
		List<string> scores = new List<string>();
		foreach (KeyValuePair<string, long> s in Social.ReportedScores) scores.Add(s.Key + " " + s.Value);
		Console.WriteLine("signed in: " + cc.Logged_In + ", scores uploaded so far: " + (scores.Count == 0 ? "none" : string.Join(", ", scores))
			+ "; achievements: " + (Social.ReportedProgress.Count == 0 ? "none" : string.Join(", ", Social.ReportedProgress.Keys)));
		Console.WriteLine("saved to: " + Application.persistentDataPath + "/playerInfo.dat");
	}

	/// <summary>
	/// The highest AndroidNativeAudio.Files key already printed. It starts at 0, so the first call
	/// lists every file whose key is above zero.
	/// </summary>
	static int s_LastFileShown;

	// The level's scenery as GroundAndSky set it, and the sounds AudioController loaded for this launcher, gun and character.
	static void SceneryAndSounds(GameInfoController cc)
	{
		GroundAndSky g = cc.GroundAndSkyRef;
		List<string> strips = new List<string>();
		foreach (GameObject m in g.MOUNTAINS) strips.Add(m.GetComponent<SpriteRenderer>().sprite.name + " at x " + m.transform.position.x.ToString("F1"));
		Console.WriteLine("scenery: level " + cc.levelSelected + ", ground " + g.ground1_sr.sprite.name + " tiles at x " + g.ground1.transform.position.x.ToString("F1")
			+ " / " + g.ground2.transform.position.x.ToString("F1") + " / " + g.ground3.transform.position.x.ToString("F1") + ", mountains " + string.Join(", ", strips)
			+ ", parallax " + g.mountainsParallaxSpeed.ToString("F2") + ", sky " + g.SkyMaterial.GetColor("_Color"));
		// The device pool keeps earlier scenes' files; show those this scene loaded.
		List<string> files = AndroidNativeAudio.Files.Where(f => f.Key > s_LastFileShown).Select(f => Path.GetFileName(f.Value)).ToList();
		// The marker moves only after the listing. The guard matters because Max throws on an
		// empty collection.
		if (AndroidNativeAudio.Files.Count > 0) s_LastFileShown = AndroidNativeAudio.Files.Keys.Max();
		AudioController ac = AudioController.control;
		// Each clip's name is cut by the length of Application.dataPath, leaving the part inside
		// the data folder. A name shorter than that path would make Substring throw.
		Console.WriteLine("sounds loaded: " + files.Count + " device sounds (" + string.Join(", ", files) + "); clips from the data folder: "
			+ string.Join(", ", new[] { ac.black_knight_cannon_shoot_sound, ac.nanayukenSound, ac.picked_up_bullets_sound }.Select(c => c.name.Substring(Application.dataPath.Length))));
	}

	// --goodies A,B,C,D: the goodies the player selected for the four HUD slots (shop ids; -1 leaves a slot
	// empty; the nuke, 5, needs nukes owned in the save). The next run starts with them.
	static void PutGoodiesInSlots(GameInfoController cc, string list)
	{
		// "3,-1,5,2" gives slots 3, empty, 5 and 2. With fewer than four ids, the next line
		// throws. Extra ids are ignored, and a non-number makes int.Parse throw.
		int[] ids = Array.ConvertAll(list.Split(','), t => int.Parse(t, CultureInfo.InvariantCulture));
		cc.goodie1BTNSelected = ids[0]; cc.goodie2BTNSelected = ids[1]; cc.goodie3BTNSelected = ids[2]; cc.goodie4BTNSelected = ids[3];
		// Writing the save lets the restart in Main begin with these slots.
		cc.Save();
	}

	// What the gun and the goodie slots did during the run, read from the game's objects.
	static void GunAndGoodies(GameInfoController cc, int[] livesBefore)
	{
		GUIScript gui = cc.GUIScriptRef;
		UnitScript us = cc.unitScriptRef;
		int used = 0;
		// A bullet sprite counts as spent when its image alpha is below 1. With 10 sprites and 3
		// faded, this prints "3 of 10".
		foreach (GameObject b in cc.bulletSpritesListRef) if (b.GetComponent<Image>().color.a < 1f) used++;
		Console.WriteLine("gun " + cc.selectedGun + " (up " + cc.gunForce + ", forward " + cc.gunForceX + ", reload " + gui.gunReloadSpeed + "/s): "
			+ used + " of " + cc.bulletSpritesListRef.Count + " bullets spent at the end, nice shots " + us.niceShot);
		int[] selected = { cc.goodie1BTNSelected, cc.goodie2BTNSelected, cc.goodie3BTNSelected, cc.goodie4BTNSelected };
		int[] lives = { gui.goodie1Lifes, gui.goodie2Lifes, gui.goodie3Lifes, gui.goodie4Lifes };
		List<string> slots = new List<string>();
		// A slot prints, for example, "slot 2 goodie 3 lives 2 -> 1". A negative id prints "empty"
		// and ignores the lives.
		for (int i = 0; i < 4; i++) slots.Add("slot " + (i + 1) + (selected[i] < 0 ? " empty" : " goodie " + selected[i] + " lives " + livesBefore[i] + " -> " + lives[i]));
		Console.WriteLine("goodies: " + string.Join(", ", slots) + "; jetpack strength " + us.jetpackStrength + ", nukes used " + cc.how_many_times_has_used_nukes_in_current_launch
			+ ", times on fire " + cc.number_of_times_got_on_fire);
	}

	static string FirstFrames(string text)
	{
		string[] lines = text.Split('\n');
		List<string> keep = new List<string>();
		for (int i = 1; i < lines.Length && keep.Count < 4; i++) keep.Add(lines[i].TrimEnd());
		return string.Join("\n", keep);
	}
}
