/*
 * Tests the game's links to outside services through doubles of Soomla, Unity Ads, Chartboost, the
 * Social API, GameAnalytics and the native message and rate-us pop-ups. Fresh clears each double's
 * records and flags before starting a new scene, so asserts see only one test's traffic. Tests
 * steer the doubles through their Test fields and ForTest methods, then read back what the game
 * sent. SavedShells reloads the save to check what was written. PlayToGameOverWithLuckyDice fixes
 * the random roll behind the review request.
 */
using System.IO;
using System.Linq;
using ChartboostSDK;
using GameAnalyticsSDK;
using Soomla.Store;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Purchases, rewarded ads, leaderboards and achievements, analytics and the rate-us pop-up (issue 11).
public class StoreAdsSocialTests
{
    // A fresh scene with the outside services reset: billing unpaid, no ad ready, nobody signed in yet.
    static GameInfoController Fresh(int seed)
    {
        // Resetting has to come before Game.Start, since start-up itself signs in and sends
        // analytics events.
        SoomlaStore.ResetForTest();
        Advertisement.ResetForTest();
        Chartboost.ResetForTest();
        Social.ResetForTest();
        GameAnalytics.DesignEvents.Clear();
        MobileNativeMessage.Shown.Clear();
        MobileNativeRateUs.Started.Clear();
        return Game.Start(Directory.CreateTempSubdirectory().FullName, seed, SystemLanguage.English);
    }

    static string ForShells { get { return GameInfoController.TranslateWord(GameInfoController.Word.for_shells); } }

    static int SavedShells(GameInfoController cc)
    {
        int now = cc.playerShells;
        // -1 marks the field so a value Load did not set would show; the in-memory count is put
        // back afterwards so the test goes on with it.
        cc.playerShells = -1;
        cc.Load();
        int saved = cc.playerShells;
        cc.playerShells = now;
        return saved;
    }

    static void Frames(int n) { for (int i = 0; i < n; i++) Game.Step(); }

    [Fact]
    public void Buying_a_shell_pack_pays_only_when_the_market_completes_it()
    {
        GameInfoController cc = Fresh(11);
        // Store initialisation is logged exactly once.
        Assert.Single(Debug.History, "Initializing SOOMLA, can be only once!");
        GameObject window = cc.GUIScriptRef.buy_more_shells_window;
        Buy_More_Shells_Window shop = window.GetComponent<Buy_More_Shells_Window>();
        string started = null;
        // Records the product id the purchase request was started for.
        StoreEvents.OnMarketPurchaseStarted += pvi => started = pvi.ID;
        window.SetActive(true);
        int before = cc.playerShells;

        // The click only starts the market purchase: shells and the window stay as they were.
        shop.Clicked_Buy_SHELLS_2();
        Frames(2);
        Assert.Equal("shells_2", started);
        Assert.Equal(before, cc.playerShells);
        Assert.True(window.activeSelf);

        // The market's completion is what pays. Only now are 400 shells added and saved, the
        // window closed, both shell labels refreshed in n0 format, a message shown and an
        // analytics event sent.
        SoomlaStore.CompletePurchaseForTest("shells_2");
        Assert.Equal(before + 400, cc.playerShells);
        Assert.Equal(before + 400, SavedShells(cc));
        Assert.False(window.activeSelf);
        Assert.Equal((before + 400).ToString("n0"), shop.charshop_shells_txt.text);
        Assert.Equal((before + 400).ToString("n0"), cc.gameOverScriptRef.shellsTXT.text);
        Assert.Equal("+400 " + ForShells, MobileNativeMessage.Shown.Last().message);
        Assert.Contains("Bough Shells:+400", GameAnalytics.DesignEvents);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void The_game_over_special_offer_pays_1000_shells_and_hides_itself_once_bought()
    {
        GameInfoController cc = Fresh(12);
        Game.Launch();
        Assert.True(Game.RunUntilGameOver(300f));
        cc = Game.cc;
        GameOverWindowScript gow = cc.gameOverScriptRef;
        // The offer's panel is the button's grandparent; the test turns it on itself.
        GameObject offerPanel = gow.specialoffer_button.transform.parent.parent.gameObject;
        offerPanel.SetActive(true);
        string started = null;
        StoreEvents.OnMarketPurchaseStarted += pvi => started = pvi.ID;
        int before = cc.playerShells;

        gow.Clicked_Scpecial_Offer();
        Frames(2);
        Assert.Equal("shells_special_offer_1", started);
        Assert.Equal(before, cc.playerShells);
        Assert.True(offerPanel.activeSelf);

        // On completion the offer pays 1000, saves, and hides its panel.
        SoomlaStore.CompletePurchaseForTest("shells_special_offer_1");
        Assert.Equal(before + 1000, cc.playerShells);
        Assert.Equal(before + 1000, SavedShells(cc));
        Assert.False(offerPanel.activeSelf);
        Assert.Equal((before + 1000).ToString("n0"), gow.shellsTXT.text);
        Assert.Contains("Bough Shells:Special Offer +1000", GameAnalytics.DesignEvents);
        Assert.Empty(EngineHost.Exceptions);
    }

    // Each pack pays its own shells, and the store's listeners are added once: after the scene reloads a purchase
    // still pays once.
    [Fact]
    public void Each_pack_pays_its_shells_once_even_after_the_scene_reloads()
    {
        GameInfoController cc = Fresh(13);
        Game.Launch();
        Assert.True(Game.RunUntilGameOver(300f));
        Game.Restart();
        cc = Game.cc;
        Assert.Single(Debug.History, "Initializing SOOMLA, can be only once!");
        // Each product id paired with the shells its completion must add.
        var packs = new (string id, int shells)[] { ("shells_1", 150), ("shells_2", 400), ("shells_3", 1150), ("shells_4", 3000), ("shells_special_offer_1", 1000) };
        foreach (var pack in packs)
        {
            int before = cc.playerShells;
            SoomlaStore.CompletePurchaseForTest(pack.id);
            Assert.Equal(before + pack.shells, cc.playerShells);
        }
        Assert.Empty(EngineHost.Exceptions);
    }

    static string Word(GameInfoController.Word w) { return GameInfoController.TranslateWord(w); }

    static GameOverWindowScript PlayToGameOver()
    {
        Game.Launch();
        Assert.True(Game.RunUntilGameOver(300f));
        return Game.cc.gameOverScriptRef;
    }

    [Fact]
    public void A_finished_rewarded_ad_gives_25_shells_saves_and_hides_the_ad_row()
    {
        GameInfoController cc = Fresh(21);
        // 200 seconds since the last ad is over the 120 the row needs, so the row shows at this
        // game over.
        cc.gameover_watch_ad_for_shells_timeout = 200;
        GameOverWindowScript gow = PlayToGameOver();
        cc = Game.cc;
        GameObject adRow = gow.ad_button.transform.parent.parent.gameObject;
        Assert.True(adRow.activeSelf);
        Assert.Contains("Game Over Screen:Showed Watch Ad", GameAnalytics.DesignEvents);
        int before = cc.playerShells;

        // The Unity Ads double is ready and reports a finished view.
        Advertisement.TestReady = true;
        Advertisement.TestResult = ShowResult.Finished;
        gow.Clicked_Watch_Ad();

        Assert.Equal(1, Advertisement.ShowCalls);
        Assert.Equal(before + 25, cc.playerShells);
        Assert.Equal(before + 25, SavedShells(cc));
        // A finished ad resets the timer to 0 and hides the row.
        Assert.Equal(0, cc.gameover_watch_ad_for_shells_timeout);
        Assert.False(adRow.activeSelf);
        Assert.Equal((before + 25).ToString("n0"), gow.shellsTXT.text);
        Assert.Equal(Word(GameInfoController.Word.you_have_been_rewarded) + " (+25 " + ForShells + ")", MobileNativeMessage.Shown.Last().message);
        Assert.Empty(EngineHost.Exceptions);
    }

    // Unity Ads when ready, else Chartboost; only an ad watched to the end pays, a skip says so.
    [Fact]
    public void Only_an_ad_watched_to_the_end_pays_whichever_network_shows_it()
    {
        GameInfoController cc = Fresh(22);
        GameOverWindowScript gow = PlayToGameOver();
        cc = Game.cc;
        int before = cc.playerShells;

        Advertisement.TestReady = true;
        // Skipped: no pay, and the please-don't-skip message.
        Advertisement.TestResult = ShowResult.Skipped;
        gow.Clicked_Watch_Ad();
        Assert.Equal(before, cc.playerShells);
        Assert.Equal(Word(GameInfoController.Word.plz_dont_skip), MobileNativeMessage.Shown.Last().message);

        int said = MobileNativeMessage.Shown.Count;
        // Failed: no pay, no message, and no fallback to Chartboost, since Unity Ads was ready.
        Advertisement.TestResult = ShowResult.Failed;
        gow.Clicked_Watch_Ad();
        Assert.Equal(before, cc.playerShells);
        Assert.Equal(said, MobileNativeMessage.Shown.Count);
        Assert.Empty(Chartboost.RewardedVideoRequests);

        // With Unity Ads not ready, the request goes to Chartboost at the GameOver location and
        // pays nothing until Chartboost reports completion.
        Advertisement.TestReady = false;
        gow.Clicked_Watch_Ad();
        Assert.Equal(new[] { CBLocation.GameOver }, Chartboost.RewardedVideoRequests);
        Assert.Equal(before, cc.playerShells);

        Chartboost.TestCompletesRewardedVideo = true;
        gow.Clicked_Watch_Ad();
        // ShowCalls is still 2, from the skip and the failure: the Chartboost path did not call
        // Unity Ads.
        Assert.Equal(2, Advertisement.ShowCalls);
        Assert.Equal(before + 25, cc.playerShells);
        Assert.Equal(0, cc.gameover_watch_ad_for_shells_timeout);
    }

    // The ad row needs more than 120 seconds of play since the last finished ad.
    [Fact]
    public void After_a_finished_ad_the_ad_row_waits_for_120_more_seconds_of_play()
    {
        GameInfoController cc = Fresh(23);
        cc.gameover_watch_ad_for_shells_timeout = 200;
        GameOverWindowScript gow = PlayToGameOver();
        Assert.True(gow.ad_button.transform.parent.parent.gameObject.activeSelf);
        Advertisement.TestReady = true;
        Advertisement.TestResult = ShowResult.Finished;
        gow.Clicked_Watch_Ad();

        Game.Restart();
        gow = PlayToGameOver();
        cc = Game.cc;
        // The next run adds play time to the reset timer, which stays between 1 and 120, so the
        // row stays hidden.
        Assert.InRange(cc.gameover_watch_ad_for_shells_timeout, 1, 120);
        Assert.False(gow.ad_button.transform.parent.parent.gameObject.activeSelf);
    }

    [Fact]
    public void Sign_in_uploads_the_scores_at_game_over_and_log_in_from_settings_opens_the_leaderboard()
    {
        GameInfoController cc = Fresh(31);
        Assert.Contains("google logged in", Debug.History);
        // Fresh signs in automatically, which logs the line and sets Logged_In.
        Assert.True(cc.Logged_In);
        cc.distanceRecord = 3000f;
        cc.playerGold = 5000;
        // A grinding time of 7300 reports the first two time achievements but not the third.
        cc.total_grinding_time = 7300;
        GameOverWindowScript gow = PlayToGameOver();
        cc = Game.cc;
        Assert.Contains(new System.Collections.Generic.KeyValuePair<string, long>("LEADERBOARD_ID_SCORE", 3000), Social.ReportedScores);
        Assert.Contains(new System.Collections.Generic.KeyValuePair<string, long>("LEADERBOARD_ID_GOLD", 5000), Social.ReportedScores);
        Assert.Contains("ACHIEVEMENT_ID_TIME_SPENT_1", Social.ReportedProgress.Keys);
        Assert.Contains("ACHIEVEMENT_ID_TIME_SPENT_2", Social.ReportedProgress.Keys);
        Assert.DoesNotContain("ACHIEVEMENT_ID_TIME_SPENT_3", Social.ReportedProgress.Keys);

        Settings settings = cc.GUIScriptRef.settingsScript;
        // Clicked_Log_In toggles: while signed in, it signs out and turns auto sign-in off.
        settings.Clicked_Log_In();
        Assert.False(cc.Logged_In);
        Assert.False(cc.Auto_Sign_In);
        Assert.False(Social.localUser.authenticated);

        // Signed out, the leaderboard button opens settings instead of the leaderboard UI.
        gow.Clicked_Leaderboard();
        Frames(3);
        Assert.True(settings.gameObject.activeSelf);
        Assert.Equal(0, Social.LeaderboardUIShown);

        int uploads = Social.ReportedScores.Count;
        // Signing in then shows the pending leaderboard once, sets the pending flag to -1 and
        // uploads the scores again.
        settings.Clicked_Log_In();
        Assert.True(cc.Logged_In);
        Assert.True(cc.Auto_Sign_In);
        Assert.Equal(1, Social.LeaderboardUIShown);
        Assert.Equal(-1, gow.has_clicked_leaderboard_or_achivs_but_was_not_logged_in);
        Assert.True(Social.ReportedScores.Count > uploads);
        Assert.Empty(EngineHost.Exceptions);
    }

    static string[] Reported()
    {
        // Sorted, so the comparison does not depend on report order; the expected arrays are
        // written in this order, with _100 before _25.
        return Social.ReportedProgress.Keys.OrderBy(k => k).ToArray();
    }

    // The hit-count achievements (checked after each counted hit) and the bounce bonus each one's success gives.
    [Fact]
    public void Hit_count_achievements_report_at_their_counts_and_keep_the_best_bounce_bonus()
    {
        GameInfoController cc = Fresh(32);
        Social_Controller sc = Social_Controller.control;
        var goomba = new (int hits, float bonus, string[] ids)[] {
            (9, 1f, new[] { "ACHIEVEMENT_ID_GOOMBA_1" }),
            (10, 1.1f, new[] { "ACHIEVEMENT_ID_GOOMBA_1", "ACHIEVEMENT_ID_GOOMBA_10" }),
            (25, 1.2f, new[] { "ACHIEVEMENT_ID_GOOMBA_1", "ACHIEVEMENT_ID_GOOMBA_10", "ACHIEVEMENT_ID_GOOMBA_25" }),
            (50, 1.3f, new[] { "ACHIEVEMENT_ID_GOOMBA_1", "ACHIEVEMENT_ID_GOOMBA_10", "ACHIEVEMENT_ID_GOOMBA_25", "ACHIEVEMENT_ID_GOOMBA_50" }),
            (100, 1.4f, new[] { "ACHIEVEMENT_ID_GOOMBA_1", "ACHIEVEMENT_ID_GOOMBA_10", "ACHIEVEMENT_ID_GOOMBA_100", "ACHIEVEMENT_ID_GOOMBA_25", "ACHIEVEMENT_ID_GOOMBA_50" }) };
        foreach (var c in goomba)
        {
            Social.ReportedProgress.Clear();
            // Each case starts from a bonus of 1 and an empty report list, so the values read come
            // from this check alone.
            cc.goomba_bonus_bounce = 1f;
            cc.number_of_times_hit_goomba = c.hits;
            sc.Check_Goomba_Achiv();
            Assert.Equal(c.ids, Reported());
            // Every reached threshold is reported, but the bonus is that of the highest one: 100
            // hits give 1.4, not 1.1.
            Assert.Equal(c.bonus, cc.goomba_bonus_bounce);
        }
        var bombs = new (int hits, float bonus, string[] ids)[] {
            (19, 1f, new string[0]),
            (20, 1.1f, new[] { "ACHIEVEMENT_ID_BOMBS_20" }),
            (50, 1.3f, new[] { "ACHIEVEMENT_ID_BOMBS_20", "ACHIEVEMENT_ID_BOMBS_50" }),
            (100, 1.6f, new[] { "ACHIEVEMENT_ID_BOMBS_100", "ACHIEVEMENT_ID_BOMBS_20", "ACHIEVEMENT_ID_BOMBS_50" }) };
        foreach (var c in bombs)
        {
            Social.ReportedProgress.Clear();
            cc.bombs_bonus_bounce = 1f;
            cc.number_of_times_hit_bombs = c.hits;
            sc.Check_Number_of_Bombs_Hit_Achiv();
            Assert.Equal(c.ids, Reported());
            Assert.Equal(c.bonus, cc.bombs_bonus_bounce);
        }
        foreach (int hits in new[] { 19, 20, 21 })
        {
            Social.ReportedProgress.Clear();
            cc.number_of_times_hit_ground_spikes = hits;
            cc.number_of_times_hit_bombs = 0;
            sc.Check_Number_of_Spikes_Hit_Achiv();
            // Only exactly 20 spike hits reports; 19 and 21 do not.
            Assert.Equal(hits == 20 ? new[] { "ACHIEVEMENT_ID_SPIKES_HIT" } : new string[0], Reported());
        }

        // Signed out, nothing is reported and no bonus given.
        cc.GUIScriptRef.settingsScript.Clicked_Log_In();
        // The toggle above signs out, because Fresh signed in.
        Social.ReportedProgress.Clear();
        cc.goomba_bonus_bounce = 1f;
        cc.number_of_times_hit_goomba = 100;
        sc.Check_Goomba_Achiv();
        Assert.Empty(Social.ReportedProgress);
        Assert.Equal(1f, cc.goomba_bonus_bounce);
    }

    // GameLevelController checks distance and height once a second of game time while signed in (90 frames hold
    // one or two checks): only the highest distance reached; the 5 km one pays 50 shells once; reaching space stops
    // the height checks.
    [Fact]
    public void Distance_and_height_achievements_report_the_highest_reached_and_pay_their_rewards()
    {
        GameInfoController cc = Fresh(33);
        var distances = new (float metres, string id)[] {
            (4999f, null), (5000f, "ACHIEVEMENT_ID_DISTANCE_5KM"), (5000f, null), (10000f, "ACHIEVEMENT_ID_DISTANCE_10KM"),
            (20000f, "ACHIEVEMENT_ID_DISTANCE_20KM"), (50000f, "ACHIEVEMENT_ID_DISTANCE_50KM"), (100000f, "ACHIEVEMENT_ID_DISTANCE_100KM"),
            (500000f, "ACHIEVEMENT_ID_DISTANCE_500KM"), (1000000f, "ACHIEVEMENT_ID_DISTANCE_1000KM") };
        int shells = cc.playerShells;
        float x = cc.unit.transform.position.x;
        foreach (var d in distances)
        {
            Social.ReportedProgress.Clear();
            // The offset is the target metres minus the unit's x, so the distance being checked
            // equals each case's metres.
            cc.distanceOffsetter90000 = d.metres - x;
            Frames(90);
            // The second 5000 case reports nothing: each distance achievement reports once.
            Assert.Equal(d.id == null ? new string[0] : new[] { d.id }, Reported());
        }
        // Of all the cases, only the 5 km achievement pays, 50 shells, once.
        Assert.Equal(shells + 50, cc.playerShells);
        Assert.True(cc.Got_Distance_5km_Achiv);

        // Back to the unit's own x before the height cases.
        cc.distanceOffsetter90000 = 0f;
        var heights = new (float y, string id)[] {
            (149f, null), (150f, "ACHIEVEMENT_ID_HEIGHT_HELICOPTER"), (500f, "ACHIEVEMENT_ID_HEIGHT_JET"),
            (1200f, "ACHIEVEMENT_ID_HEIGHT_SPACE_ROCKET"), (1200f, null), (500f, null) };
        foreach (var h in heights)
        {
            Social.ReportedProgress.Clear();
            // Height is taken from the unit's y.
            cc.unit.transform.position = new Vector3(x, h.y, cc.unit.transform.position.z);
            Frames(90);
            Assert.Equal(h.id == null ? new string[0] : new[] { h.id }, Reported());
        }
        // Once space is reached, the later 1200 and 500 cases report nothing.
        Assert.True(cc.reached_space_achiv);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void Analytics_gets_the_language_purchase_and_quit_events_with_the_values_the_game_computes()
    {
        GameInfoController cc = Fresh(41);
        // The start-up language is reported as detected automatically.
        Assert.Contains("Language:English (Auto)", GameAnalytics.DesignEvents);

        // Picking a language in settings reports it as manual.
        cc.GUIScriptRef.settingsScript.WhichLanguage("german");
        Assert.Equal("Language:German (Manual)", GameAnalytics.DesignEvents.Last());

        SoomlaStore.CompletePurchaseForTest("shells_4");
        Assert.Equal("Bough Shells:+3000", GameAnalytics.DesignEvents.Last());

        // 50 s of session: 50 / 30 rounds to 2, so one minute.
        while (Time.realtimeSinceStartup < 50f) Game.Step();
        // Gun id 9 and cannon id 2 are reported by their names, ak47 and bow.
        cc.selectedGun = 9;
        cc.cannonSelected = 2;
        GameAnalytics.DesignEvents.Clear();
        // Broadcasting OnApplicationQuit to every object imitates quitting; the three events come
        // in this order.
        EngineHost.SendToAll("OnApplicationQuit", null);
        Assert.Equal(new[] { "Quit game: Current session play time: 1:00", "Quit game: Had which gun: ak47", "Quit game: Had which cannon: bow" },
            GameAnalytics.DesignEvents);

        // An id with no name still sends the event, with an empty name.
        cc.selectedGun = 99;
        cc.cannonSelected = 99;
        GameAnalytics.DesignEvents.Clear();
        EngineHost.SendToAll("OnApplicationQuit", null);
        // Index 0 is the session time, so 1 and 2 hold the gun and cannon events.
        Assert.Equal("Quit game: Had which gun: ", GameAnalytics.DesignEvents[1]);
        Assert.Equal("Quit game: Had which cannon: ", GameAnalytics.DesignEvents[2]);
    }

    // A seed whose first eight rolls of Random.Range(0, 100) are all above 90: the game-over roll for the review
    // request comes up every time while the game-over window opens.
    const int LuckyDice = 53813799;

    static GameOverWindowScript PlayToGameOverWithLuckyDice()
    {
        Game.Launch();
        GameInfoController cc = Game.cc;
        GameLevelController glc = cc.GameLevelControllerScriptRef;
        // Bounded by 300 seconds of real time.
        float end = Time.realtimeSinceStartup + 300f;
        while (!cc.GUIScriptRef.gameOverWindow.activeSelf && Time.realtimeSinceStartup < end)
        {
            // While GameLevelController is disabled, the seed is reset every frame, so any roll
            // made then comes from the fixed sequence.
            if (!glc.enabled) UnityEngine.Random.InitState(LuckyDice);
            Game.Player();
            Game.Step();
        }
        Assert.True(cc.GUIScriptRef.gameOverWindow.activeSelf);
        // 3.5 more seconds let the game-over window finish opening before callers check the
        // present and the pop-up.
        Game.Run(3.5f);
        return cc.gameOverScriptRef;
    }

    [Fact]
    public void With_a_2000_m_record_the_game_over_offers_the_present_and_then_the_rate_us_pop_up()
    {
        GameInfoController cc = Fresh(51);
        // A 2500 m record clears the 2000 m mark for the first ask.
        cc.distanceRecord = 2500f;
        int shells = cc.playerShells;
        GameOverWindowScript gow = PlayToGameOverWithLuckyDice();

        Assert.Equal(1, cc.how_many_times_has_asked_to_review_game);
        // The present adds 25 shells.
        Assert.Equal(shells + 25, cc.playerShells);
        MobileNativeRateUs rate = Assert.Single(MobileNativeRateUs.Started);
        Assert.Equal(Word(GameInfoController.Word.rate_the_game_title), rate.title);
        Assert.Equal(Word(GameInfoController.Word.rate), rate.yes);
        // The pop-up links to the URL the game-over window holds.
        Assert.Equal(gow.apdroidAppUrl, rate.url);
        Assert.Empty(EngineHost.Exceptions);
    }

    // The review is asked at most twice: first with a record of 2000 m, then again from 10000 m.
    [Theory]
    [InlineData(1999f, 0, false)]
    [InlineData(9999f, 1, false)]
    [InlineData(10000f, 1, true)]
    [InlineData(50000f, 2, false)]
    public void The_rate_us_pop_up_needs_the_record_for_each_ask(float record, int asked, bool rates)
    {
        GameInfoController cc = Fresh(52);
        // 1999 is one short of the first mark, 9999 is one short of the second after one ask,
        // 10000 meets it, and after two asks even 50000 does not ask.
        cc.distanceRecord = record;
        cc.how_many_times_has_asked_to_review_game = asked;
        PlayToGameOverWithLuckyDice();
        Assert.Equal(rates ? 1 : 0, MobileNativeRateUs.Started.Count);
        // The ask counter grows only when the pop-up starts.
        Assert.Equal(rates ? asked + 1 : asked, cc.how_many_times_has_asked_to_review_game);
    }
}
