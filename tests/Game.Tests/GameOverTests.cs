/*
 * Drives a running game through whole runs and gives-up to check what the game-over window pays
 * and shows, and how records, the cash booster, presents, the daily date check and restarts
 * behave. Each test builds its own game with Fresh or Game.Start, then either plays a real run
 * with Game.Launch and RunUntilGameOver, or launches briefly and gives up at a chosen x through
 * GiveUpAt. Field values are set between those calls so the window pays from them. Outcomes are
 * read from the window's reward rows, the controller's fields and the message window. Several
 * tests seed UnityEngine.Random just before the step that rolls.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game-over window and its rewards, records, the cash booster, presents, the daily reset and the
// return present, restart.
public class GameOverTests
{
	/// <summary>
	/// Passes Game.Start a newly created temporary directory, so each call starts from its own
	/// empty storage.
	/// </summary>
	static GameInfoController Fresh() { return Game.Start(Directory.CreateTempSubdirectory().FullName, 1, SystemLanguage.English); }

	/// <summary>
	/// Runs seconds × 60 calls to Game.Step, truncated. For example, 0.5 gives 30 steps and 2.7
	/// gives 162.
	/// </summary>
	static void Steps(float seconds) { for (int i = 0; i < (int)(seconds * 60f); i++) Game.Step(); }

	/// <summary>
	/// Collects the second text of every reward row under the spawn point, in hierarchy order, so
	/// index 0 is the first row and Last() is the total row.
	/// </summary>
	static string[] Rows(GameInfoController cc)
	{
		return cc.gameOverScriptRef.spawnRewardBoxPoint.GetComponentsInChildren<TwoTextChilds>().Select(b => b.child2.text).ToArray();
	}

	// The cash a "+$N ..." row pays.
	static int Cash(string row) { return int.Parse(row.Substring(2, row.IndexOf(' ') - 2).Replace(",", "")); }

	/// <summary>
	/// Fetches the script on the message-before-game window, which shows the present and
	/// return-present rewards.
	/// </summary>
	static Message_Before_Start_Script Message(GameInfoController cc)
	{
		return cc.GUIScriptRef.message_before_game_window.GetComponent<Message_Before_Start_Script>();
	}

	/// <summary>
	/// Reads whether the box two parents above the shells number is active, which tells whether a
	/// shells reward is on show.
	/// </summary>
	static bool RewardShown(GameInfoController cc) { return Message(cc).shells_reward_num.transform.parent.parent.gameObject.activeSelf; }

	// Launches and flies half a second.
	static void Fly() { Game.Launch(); Steps(0.5f); }

	// The character comes to rest at x and the player gives up from the settings: the game-over window opens at once
	// and pays.
	static void GiveUpAt(GameInfoController cc, float x)
	{
		// Places the character at x and zeroes its velocity, so the distance the window pays is x
		// itself.
		cc.unit.transform.position = new Vector3(x, 1f, 0f);
		cc.unitScriptRef.rb.velocity = Vector2.zero;
		// Opens the settings before pressing give up, so Clicked_Give_Up runs from the state the
		// player would reach.
		cc.GUIScriptRef.clickSettings(true);
		cc.GUIScriptRef.settingsScript.Clicked_Give_Up();
	}

	// Plays until the run has ended and the game waits for the tap that opens its window.
	static void PlayUntilTheRunEnds(GameInfoController cc)
	{
		Game.Launch();
		// Caps the loop at 60 real seconds so a run that never ends can't hang the test. The loop
		// otherwise stops once the level controller disables itself.
		float end = Time.realtimeSinceStartup + 60f;
		while (cc.GameLevelControllerScriptRef.enabled && Time.realtimeSinceStartup < end) { Game.Player(); Game.Step(); }
	}

	/// <summary>
	/// Writes the last-saved time as DateTime.ToBinary of now minus the hours, so the next start or
	/// resume sees that much time away.
	/// </summary>
	static void AwayFor(double hours) { PlayerPrefs.SetString("lastSavedDate", DateTime.Now.AddHours(-hours).ToBinary().ToString()); }

	/// <summary>
	/// The integer part of an OLE Automation date is a whole day count, so two times on the same
	/// calendar day give the same value.
	/// </summary>
	static int Today() { return (int)DateTime.Now.ToOADate(); }

	// A month ago: another date, mostly with the same day of the month.
	static int OtherDay() { return (int)DateTime.Now.AddMonths(-1).ToOADate(); }

	// ---- the game over as the player meets it ----

	[Fact]
	public void Game_over_window_pays_the_rewards_records_the_statistics_and_uploads_the_score()
	{
		// Clears the reported scores so the Contains check only sees this test's upload.
		Social.ResetForTest();
		GameInfoController cc = Fresh();
		// Seeds two earlier runs of 100 and 300 so the average covers three runs.
		cc.cash_made_on_every_run.AddRange(new[] { 100, 300 });
		int gold = cc.playerGold;
		Game.Launch();
		Assert.True(Game.RunUntilGameOver(60f));

		// The paid distance is the character's x plus the controller's offset. The distance row
		// and the leaderboard score both use its whole part.
		float d = cc.unit.transform.position.x + cc.distanceOffsetter90000;
		string[] rows = Rows(cc);
		int total = cc.cash_made_on_every_run.Last();
		Assert.Equal("+$" + ((int)d).ToString("n0") + " for distance", rows[0]);
		Assert.Equal("Total earned: +$" + total.ToString("n0"), rows.Last());
		// Sums every "+$" row. Rows without "+$", such as a shells row, add no cash, so the rows
		// must add up exactly to the total.
		Assert.Equal(total, rows.Where(r => r.StartsWith("+$")).Sum(Cash));
		Assert.Equal(gold + total, cc.playerGold);
		Assert.Equal(cc.playerGold.ToString("n0"), cc.gameOverScriptRef.totalCashTXT.text);
		// Averages the seeded 100 and 300 with this run's total using integer division. For
		// example, a total of 500 gives 900 / 3 = 300.
		Assert.Equal((400 + total) / 3, cc.average_cash_all_runs);
		Assert.Single(cc.time_took_on_every_run);
		Assert.Single(cc.shells_made_on_every_run);
		int played = cc.total_grinding_time;
		// The run must have added at least 5 to the play-time counter. That counter decides later
		// when presents are allowed.
		Assert.True(played >= 5, "played " + played);
		Assert.Contains(new System.Collections.Generic.KeyValuePair<string, long>("LEADERBOARD_ID_SCORE", (int)d), Social.ReportedScores);

		// Zeroing the values before Load proves they come back from storage, not from memory.
		cc.playerGold = 0;
		cc.total_grinding_time = 0;
		cc.Load();
		Assert.Equal(gold + total, cc.playerGold);
		Assert.Equal(played, cc.total_grinding_time);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void A_run_beyond_the_records_becomes_the_records_and_the_markers_show_them_next_run()
	{
		GameInfoController cc = Fresh();
		Game.Launch();
		Assert.True(Game.RunUntilGameOver(60f));
		float d = cc.unit.transform.position.x + cc.distanceOffsetter90000;
		Assert.Equal(d, cc.distanceRecord);
		Assert.Equal(d, cc.distanceRecord_daily);

		// The record markers are laid out only when the next scene starts, so they are read after
		// Restart, through the new level controller.
		Game.Restart();
		GameLevelController glc = Game.cc.GameLevelControllerScriptRef;
		// Compares to 3 decimal places because the marker's position is a float transform
		// coordinate.
		Assert.Equal(d, glc.distanceRecordBox.transform.position.x, 3);
		Assert.Equal(d.ToString("n0") + "m", glc.distanceRecordTXT.text);
		Assert.Equal(d.ToString("n0") + "m", glc.distanceRecordTXTDaily.text);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void A_bought_cash_booster_starts_at_launch_adds_its_share_and_shows_the_expired_window()
	{
		GameInfoController cc = Fresh();
		// What buying a 5-second, +67% booster leaves behind (the row shows the share that is paid, cut to whole dollars).
		cc.bought_cashbooster_waiting_to_start_counter = true;
		cc.bought_cashbooster_which_one_time = 5f;
		cc.bought_cashbooster_which_one_percentage = 0.67f;
		int gold = cc.playerGold;

		Game.Launch();
		Assert.True(cc.cash_booster_has_been_activated);
		Assert.False(cc.bought_cashbooster_waiting_to_start_counter);
		Assert.Equal(5f, cc.cash_booster_remaining_time);

		Assert.True(Game.RunUntilGameOver(60f));
		string[] rows = Rows(cc);
		// The booster's share is computed from the other cash rows only, then truncated. For
		// example, 350 earned at 0.67 gives (int)234.5 = 234.
		int earned = rows.Where(r => r.StartsWith("+$") && !r.Contains("cash booster")).Sum(Cash);
		int bonus = (int)(earned * 0.67f);
		Assert.Contains("+$" + bonus.ToString("n0") + " from the cash booster (+67%)", rows);
		Assert.Equal("Total earned: +$" + (earned + bonus).ToString("n0"), rows.Last());
		Assert.Equal(gold + earned + bonus, cc.playerGold);

		GameOverWindowScript gow = cc.gameOverScriptRef;
		Assert.True(gow.cash_booster_ended_window.activeSelf);
		Assert.Equal("$" + bonus.ToString("n0"), gow.cash_booster_profit_num_txt.text);
		Assert.Equal("Your cash booster has expired!", gow.cash_booster_ended_title_txt.text);
		// After it pays out, an expired booster is switched off and its remaining time rests at
		// -200.
		Assert.False(cc.cash_booster_has_been_activated);
		Assert.False(cc.booster_finished_on_this_level_but_still_need_to_reward);
		Assert.Equal(-200f, cc.cash_booster_remaining_time);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void After_enough_play_a_present_of_25_shells_shows_at_game_over_and_the_player_closes_it()
	{
		GameInfoController cc = Fresh();
		// A play time of 11 is the lowest that passes the first present slot, as the theory's 10
		// and 11 cases show.
		cc.total_grinding_time = 11;
		int shells = cc.playerShells;
		PlayUntilTheRunEnds(cc);
		// The seed is set after the run ends but before RunUntilGameOver, so it is in place for
		// the step that opens the window.
		UnityEngine.Random.InitState(1); // the game's roll (1..9) comes out 5: a present
		Assert.True(Game.RunUntilGameOver(10f));

		Message_Before_Start_Script msg = Message(cc);
		Assert.True(msg.gameObject.activeInHierarchy);
		Assert.Equal("+25", msg.shells_reward_num.text);
		Assert.Equal("A present for you!", msg.txt2.text);
		Assert.Equal(shells + 25, cc.playerShells);
		Assert.Equal(1, cc.how_many_times_has_gives_a_25_shells_present);
		// The game-over shells count already includes the present when it is shown.
		Assert.Equal((shells + 25).ToString("n0"), cc.gameOverScriptRef.shellsTXT.text);

		msg.Clicked_Close_Window();
		Assert.False(msg.gameObject.activeSelf);
		// Closing the present leaves the game-over window open beneath it.
		Assert.True(cc.GUIScriptRef.gameOverWindow.activeSelf);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void After_a_night_away_the_resume_gives_the_return_present_and_clears_the_daily_record()
	{
		GameInfoController cc = Fresh();
		Game.Launch();
		Assert.True(Game.RunUntilGameOver(60f));
		float record = cc.distanceRecord;
		int shells = cc.playerShells;

		// Twenty-one hours away, together with a stored date from a month ago, meets both the
		// return-present rule and the daily-reset rule.
		AwayFor(21);
		cc.remember_current_date = OtherDay();
		// Pausing and then resuming acts out leaving the app and coming back; the resume runs the
		// date and return-present checks.
		EngineHost.SendToAll("OnApplicationPause", true);
		EngineHost.SendToAll("OnApplicationPause", false);
		Steps(0.1f);

		Assert.Equal(shells + 25, cc.playerShells);
		Assert.True(cc.GUIScriptRef.message_before_game_window.activeInHierarchy);
		Assert.Equal("+25", Message(cc).shells_reward_num.text);
		Assert.Equal(0f, cc.distanceRecord_daily);
		// Only the daily record is cleared, and the stored date becomes today.
		Assert.Equal(record, cc.distanceRecord);
		Assert.Equal(Today(), cc.remember_current_date);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void Play_again_fades_with_a_hint_reloads_the_scene_and_the_next_run_keeps_the_progress()
	{
		GameInfoController cc = Fresh();
		Game.Launch();
		Assert.True(Game.RunUntilGameOver(60f));
		int gold = cc.playerGold;
		GUIScript oldGui = cc.GUIScriptRef;

		cc.GUIScriptRef.ClickRestartGame();
		// Records the scene log's start, then waits up to 300 steps for it to change, which marks
		// the reload. One more step lets the new scene run.
		int scene = Game.SceneLogStart;
		for (int i = 0; i < 300 && Game.SceneLogStart == scene; i++) Game.Step();
		Game.Step();
		// The controller outlives the reload: the same instance is still the static control, and
		// no second copy exists.
		Assert.Same(cc, GameInfoController.control);
		Assert.Single(UnityEngine.Object.FindObjectsOfType<GameInfoController>());
		FadeScript fade = cc.fade;
		Assert.True(fade.gameObject.activeSelf && fade.hints_box.activeSelf);
		// Translates hint_0 to hint_8 so the fade's hint can be checked against every hint the
		// game might pick.
		string[] hints = Enumerable.Range(0, 9).Select(i => GameInfoController.TranslateWord((GameInfoController.Word)Enum.Parse(typeof(GameInfoController.Word), "hint_" + i))).ToArray();
		Assert.Contains(fade.hint_txt.text, hints);

		Assert.True(Game.WaitUntilReady(20f));
		// A new GUI script means the scene was truly rebuilt, while the gold shows the progress
		// carried over.
		Assert.NotSame(oldGui, cc.GUIScriptRef);
		Assert.False(cc.GUIScriptRef.gameOverWindow.activeSelf);
		Assert.Equal(gold, cc.playerGold);
		Game.Launch();
		Assert.True(Game.RunUntilGameOver(60f));
		Assert.True(cc.playerGold > gold);
		Assert.Empty(EngineHost.Exceptions);
	}

	// ---- the rules ----

	[Theory]
	[InlineData(300f, 2, 150, true, 0, "+$300 for distance|+$600 for nice shots|+$50 for effort|+$150 for cash bags|+$100 for a bloody ending|Total earned: +$1,200", 1200)]
	[InlineData(600f, 0, 0, false, 0, "+$600 for distance|Total earned: +$600", 600)]
	[InlineData(80f, 0, 0, false, 0, "+$80 for distance|Total earned: +$80", 80)]
	[InlineData(200f, 0, 0, false, 3, "+$200 for distance|+3 shells|+$50 for effort|Total earned: +$250", 250)]
	public void Rewards_are_paid_by_their_formulas_and_branches(float x, int niceShots, int cashBags, bool bloody, int shellsCaught, string rows, int paid)
	{
		// In the first case the rows add up as 300 + 600 + 50 + 150 + 100 = 1,200. In the last
		// case 200 + 50 = 250, because the "+3 shells" row pays no cash.
		GameInfoController cc = Fresh();
		int gold = cc.playerGold;
		GameOverWindowScript gow = cc.gameOverScriptRef;
		Fly();
		// These values are set after the launch, just before giving up, so the window pays exactly
		// them for this run.
		cc.cashBagsCollected = cashBags;
		gow.caught_at_least_one_new_shell = shellsCaught > 0;
		gow.temp_shell_num = shellsCaught;
		cc.unitScriptRef.niceShot = niceShots;
		cc.unitScriptRef.wasItABloodyEnd = bloody;
		GiveUpAt(cc, x);
		Steps(0.5f);

		Assert.Equal(rows, string.Join("|", Rows(cc)));
		Assert.Equal(gold + paid, cc.playerGold);
		// The distance text uses one decimal, so 300 shows as "300.0".
		Assert.Equal(x.ToString("F1"), gow.distanceTXT.text);
		// Paying the window resets the cash-bag count to 0.
		Assert.Equal(0, cc.cashBagsCollected);
		Assert.Equal(shellsCaught, cc.shells_made_on_every_run.Last());
	}

	[Theory]
	[InlineData(1000f, 0.2f, 0, "+$70 from the cash booster (+20%)", 420, false)]
	[InlineData(1f, 0.5f, 500, "+$175 from the cash booster (+50%)", 525, true)]
	public void Cash_booster_adds_its_share_while_running_and_closes_with_the_total_profit_when_it_runs_out(float time, float share, int earlierProfit, string row, int paid, bool expired)
	{
		// Giving up at 300 earns 350 before the booster. At 20% that adds 70, for 420; at 50% it
		// adds 175, for 525.
		GameInfoController cc = Fresh();
		int gold = cc.playerGold;
		cc.bought_cashbooster_waiting_to_start_counter = true;
		cc.bought_cashbooster_which_one_time = time;
		cc.bought_cashbooster_which_one_percentage = share;
		cc.total_cash_booster_profit = earlierProfit;
		Fly();
		GiveUpAt(cc, 300f);
		// Waits 1.5 seconds, longer than the other give-up tests, so the booster's expired window
		// has time to open.
		Steps(1.5f);

		string[] rows = Rows(cc);
		Assert.Contains(row, rows);
		Assert.Equal("Total earned: +$" + paid, rows.Last());
		Assert.Equal(gold + paid, cc.playerGold);
		GameOverWindowScript gow = cc.gameOverScriptRef;
		Assert.Equal(expired, gow.cash_booster_ended_window.activeSelf);
		Assert.Equal(!expired, cc.cash_booster_has_been_activated);
		if (expired)
		{
			// The expired window shows the earlier profit plus this run's share: 500 + (525 − 350)
			// = 675. Then the running profit and the share are reset.
			Assert.Equal("$" + (earlierProfit + paid - 350), gow.cash_booster_profit_num_txt.text);
			Assert.Equal(0, cc.total_cash_booster_profit);
			Assert.Equal(0f, cc.bought_cashbooster_which_one_percentage);
			Assert.Equal(-200f, cc.cash_booster_remaining_time);
		}
		else
		{
			// A booster still running keeps this run's share in its running profit, which the
			// later expired window adds up.
			Assert.Equal(paid - 350, cc.total_cash_booster_profit);
			Assert.True(cc.cash_booster_remaining_time > 0f);
		}
	}

	[Theory]
	[InlineData(100f, 50f, 300f, 300f, -50f)]
	[InlineData(1000f, 50f, 1000f, 300f, 300f)]
	[InlineData(1000f, 500f, 1000f, 500f, 500f)]
	public void Records_and_the_daily_record_rise_only_when_passed_and_the_markers_show_them_next_run(float record, float daily, float expectedRecord, float expectedDaily, float dailyMarkerX)
	{
		// A give-up at 300 replaces only the records it passes. A record of 100 becomes 300, while
		// 1,000 stays; a daily of 50 becomes 300, while 500 stays.
		GameInfoController cc = Fresh();
		cc.distanceRecord = record;
		cc.distanceRecord_daily = daily;
		Fly();
		GiveUpAt(cc, 300f);
		Steps(0.5f);
		Assert.Equal(expectedRecord, cc.distanceRecord);
		Assert.Equal(expectedDaily, cc.distanceRecord_daily);

		Game.Restart();
		GameLevelController glc = cc.GameLevelControllerScriptRef;
		Assert.Equal(expectedRecord, glc.distanceRecordBox.transform.position.x);
		Assert.Equal(expectedRecord.ToString("n0") + "m", glc.distanceRecordTXT.text);
		// The daily marker's x is checked against the value given in each case, not against the
		// daily record.
		Assert.Equal(dailyMarkerX, glc.distanceRecordBoxDaily.transform.position.x);
		Assert.Equal(expectedDaily.ToString("n0") + "m", glc.distanceRecordTXTDaily.text);
	}

	// Seed 1 makes the game's 1..9 roll 5 (a present); seed 0 makes it 2 (held back).
	[Theory]
	[InlineData(0, 10, 1, false)]
	[InlineData(0, 11, 1, true)]
	[InlineData(1, 51, 1, true)]
	[InlineData(2, 130, 1, false)]
	[InlineData(3, 100000, 1, false)]
	[InlineData(0, 11, 0, false)]
	public void Game_over_present_needs_the_play_time_of_its_slot_and_the_roll(int given, int played, int seed, bool present)
	{
		// The cases pair a count of presents already given with a play time. They show that the
		// play time needed for each slot goes up with the count, and that a seed of 0 holds the
		// present back even when the time is enough.
		GameInfoController cc = Fresh();
		cc.how_many_times_has_gives_a_25_shells_present = given;
		cc.total_grinding_time = played;
		int shells = cc.playerShells;
		Fly();
		UnityEngine.Random.InitState(seed);
		GiveUpAt(cc, 300f);
		Steps(0.2f);

		Assert.Equal(shells + (present ? 25 : 0), cc.playerShells);
		Assert.Equal(given + (present ? 1 : 0), cc.how_many_times_has_gives_a_25_shells_present);
		Assert.Equal(present, cc.GUIScriptRef.message_before_game_window.activeInHierarchy);
	}

	// Seed 15 makes the game's 0..99 roll 97 (asks); seed 0 makes it 46.
	[Theory]
	[InlineData(2000f, 0, 15, true)]
	[InlineData(1999f, 0, 15, false)]
	[InlineData(10000f, 1, 15, true)]
	[InlineData(10000f, 2, 15, false)]
	[InlineData(2000f, 0, 0, false)]
	public void Review_present_shows_plus_25_adds_25_and_asks_for_a_rating(float record, int asked, int seed, bool shown)
	{
		// Clears the rate-us log so the count only covers this test.
		MobileNativeRateUs.Started.Clear();
		GameInfoController cc = Fresh();
		// Three presents already given, which the present theory's 100,000-second case shows holds
		// back the game-over present. Any +25 here must then come from the review present.
		cc.how_many_times_has_gives_a_25_shells_present = 3;
		cc.distanceRecord = record;
		cc.how_many_times_has_asked_to_review_game = asked;
		int shells = cc.playerShells;
		Fly();
		UnityEngine.Random.InitState(seed);
		GiveUpAt(cc, 300f);
		// Waits 2.7 seconds (162 steps), so that the review ask, which is checked through the
		// rate-us log, has time to start.
		Steps(2.7f);

		Assert.Equal(shells + (shown ? 25 : 0), cc.playerShells);
		Assert.Equal(asked + (shown ? 1 : 0), cc.how_many_times_has_asked_to_review_game);
		Assert.Equal(shown ? 1 : 0, MobileNativeRateUs.Started.Count);
		Assert.Equal(shown, cc.GUIScriptRef.message_before_game_window.activeInHierarchy);
		if (shown) Assert.Equal("+25", Message(cc).shells_reward_num.text);
	}

	[Fact]
	public void A_message_set_to_show_before_game_over_comes_first_and_closing_it_opens_the_paid_window()
	{
		GameInfoController cc = Fresh();
		// With this flag set, the message window has to open before the game-over window. Closing
		// it clears the flag and opens the window that pays.
		cc.need_to_show_message_before_game_over = true;
		PlayUntilTheRunEnds(cc);
		GameObject msg = cc.GUIScriptRef.message_before_game_window;
		// Keeps playing for up to 300 steps until the message window opens, since it follows the
		// tap at the run's end.
		for (int i = 0; i < 300 && !msg.activeSelf; i++) { Game.Player(); Game.Step(); }

		Assert.True(msg.activeInHierarchy);
		Assert.False(cc.GUIScriptRef.gameOverWindow.activeSelf);
		msg.GetComponent<Message_Before_Start_Script>().Clicked_Close_Window();
		Steps(0.3f);
		Assert.True(cc.GUIScriptRef.gameOverWindow.activeSelf);
		Assert.False(cc.need_to_show_message_before_game_over);
		Assert.StartsWith("+$", Rows(cc)[0]);
	}

	[Theory]
	[InlineData(21.0, 500f, false, true)]
	[InlineData(21.0, 500f, true, true)]
	[InlineData(19.0, 500f, false, false)]
	[InlineData(21.0, 0.5f, false, false)]
	public void Return_present_comes_after_20_hours_away_for_a_player_with_a_record_on_start_and_on_resume(double hours, float record, bool onStart, bool present)
	{
		// Keeps the directory so that the onStart case can start a second game on the same saved
		// data.
		string dir = Directory.CreateTempSubdirectory().FullName;
		GameInfoController cc = Game.Start(dir, 1, SystemLanguage.English);
		cc.distanceRecord = record;
		// Saves the record so that a game started again from the directory reads it.
		cc.Save();
		int shells = cc.playerShells;
		AwayFor(hours);
		if (onStart) cc = Game.Start(dir, 1, SystemLanguage.English);
		else { EngineHost.SendToAll("OnApplicationPause", false); Steps(0.1f); }

		Assert.Equal(shells + (present ? 25 : 0), cc.playerShells);
		Assert.Equal(present, RewardShown(cc));
		// The date is saved again at once: coming straight back gives nothing more.
		EngineHost.SendToAll("OnApplicationPause", false);
		Steps(0.1f);
		Assert.Equal(shells + (present ? 25 : 0), cc.playerShells);
	}

	[Theory]
	[InlineData(-1, 300f)]
	[InlineData(0, 300f)]
	[InlineData(1, 0f)]
	public void Daily_record_is_cleared_only_when_the_stored_day_differs(int stored, float dailyAfter)
	{
		GameInfoController cc = Fresh();
		cc.distanceRecord_daily = 300f;
		// A stored date of -1 or today leaves the daily record of 300 untouched. Only a different
		// day clears it to 0, and each case ends with today stored.
		cc.remember_current_date = stored == -1 ? -1 : stored == 0 ? Today() : OtherDay();
		EngineHost.SendToAll("OnApplicationPause", false);

		Assert.Equal(dailyAfter, cc.distanceRecord_daily);
		Assert.Equal(Today(), cc.remember_current_date);
	}
}
