// The start: runs the game's main scene on the engine stand-in and plays it as a player would, printing the game's
// own log and what each run paid.
// Usage: dotnet run --project play -- [--data DIR] [--seed N] [--launches K] [--language English|French|...]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static int Main(string[] args)
	{
		string data = null;
		int seed = 1, launches = 1;
		SystemLanguage language = SystemLanguage.English;
		bool verbose = false;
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
				default: Console.Error.WriteLine("usage: play [--data DIR] [--seed N] [--launches K] [--language NAME] [--verbose]"); return 2;
			}
		}

		// The game's own log, without the lines it repeats every frame.
		Debug.Echo = false;
		string last = null;
		HashSet<string> errorsSeen = new HashSet<string>();
		Game.Log = line =>
		{
			if (line.StartsWith("EXCEPTION "))
			{
				string head = line.Split('\n')[0];
				if (errorsSeen.Add(head) || verbose) Console.WriteLine(verbose ? line : head + "\n" + FirstFrames(line));
				return;
			}
			if (line == last) return;
			last = line;
			Console.WriteLine("  | " + line);
		};

		Console.WriteLine("== start-up (seed " + seed + ", system language " + language + ")");
		GameInfoController cc = Game.Start(data, seed, language);
		Console.WriteLine("== data folder " + Application.persistentDataPath);
		if (!Game.Ready)
		{
			Console.WriteLine("the launcher never became ready: unit " + (cc.unitScriptRef != null) + ", launcher " + (cc.cannonRef != null)
				+ ", enemies loaded " + (cc.enemy_1 != null) + ", fade up " + (cc.fade != null && cc.fade.gameObject.activeSelf)
				+ ", authorised tuning " + cc.AuthorisedJson);
			return 1;
		}

		for (int run = 1; run <= launches; run++)
		{
			int goldBefore = cc.playerGold, shellsBefore = cc.playerShells;
			Console.WriteLine("== launch " + run + ": " + cc.cannonRef.name + ", gold " + goldBefore);
			Game.Launch();
			bool over = Game.RunUntilGameOver(600f);
			cc = Game.cc;
			if (!over) { Console.WriteLine("the run did not reach game over"); return 1; }
			Summary(cc, goldBefore, shellsBefore);
			if (run < launches) { Console.WriteLine("== restart"); Game.Restart(); cc = Game.cc; }
		}
		if (EngineHost.Exceptions.Count > 0) Console.WriteLine("script exceptions: " + EngineHost.Exceptions.Count);
		return 0;
	}

	// What the game's objects hold after the game-over window paid out.
	static void Summary(GameInfoController cc, int goldBefore, int shellsBefore)
	{
		GameOverWindowScript gow = cc.gameOverScriptRef;
		Console.WriteLine("== game over");
		Console.WriteLine("distance reached: " + gow.distanceTXT.text + " m (record " + cc.distanceRecord.ToString("n0") + " m)");
		List<string> hits = new List<string>();
		foreach (int id in cc.list_of_hit_items) hits.Add(id.ToString());
		Console.WriteLine("enemies and items hit (list_of_hit_items): " + (hits.Count == 0 ? "none" : string.Join(", ", hits)));
		Console.WriteLine("hits so far: goomba " + cc.number_of_times_hit_goomba + ", small bird " + cc.number_of_times_hit_small_bird
			+ ", bombs " + cc.number_of_times_hit_bombs + ", ground spikes " + cc.number_of_times_hit_ground_spikes + ", on fire " + cc.number_of_times_got_on_fire);
		foreach (TwoTextChilds box in gow.spawnRewardBoxPoint.GetComponentsInChildren<TwoTextChilds>())
			Console.WriteLine("reward: " + box.child2.text);
		int earned = cc.cash_made_on_every_run.Count > 0 ? cc.cash_made_on_every_run[cc.cash_made_on_every_run.Count - 1] : 0;
		Console.WriteLine("cash earned: " + earned + ", gold " + goldBefore + " -> " + cc.playerGold + " (window shows " + gow.totalCashTXT.text + ")");
		Console.WriteLine("shells " + shellsBefore + " -> " + cc.playerShells + ", total play time " + cc.total_grinding_time + " s");
		Console.WriteLine("saved to: " + Application.persistentDataPath + "/playerInfo.dat");
	}

	static string FirstFrames(string text)
	{
		string[] lines = text.Split('\n');
		List<string> keep = new List<string>();
		for (int i = 1; i < lines.Length && keep.Count < 4; i++) keep.Add(lines[i].TrimEnd());
		return string.Join("\n", keep);
	}
}
