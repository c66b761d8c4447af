/*
 * Runs the whole game from start-up in a new temporary save folder. The first test follows a first
 * launch through launch, flight and a paid game over, then checks the save file. The second test
 * starts twice on one folder and checks that the second start brings back the first one's gold.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void A_run_goes_from_start_up_through_launch_and_flight_to_a_paid_and_saved_game_over()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        GameInfoController cc = Game.Start(dir, 3, SystemLanguage.English);
        Assert.True(Game.Ready);
        Assert.Contains("FIRST EVER GAME LAUNCH, SO CLEAR DATA", Debug.History);
        Assert.Equal("cannon6", cc.cannonRef.name);
        int goldBefore = cc.playerGold;

        Game.Launch();
        // Launching hands the unit to physics: its rigidbody is no longer kinematic.
        Assert.False(cc.unitScriptRef.rb.isKinematic);
        Assert.True(Game.RunUntilGameOver(300f));

        cc = Game.cc;
        Assert.True(cc.gameOver);
        Assert.True(cc.unit.transform.position.x > 10f);
        // The last entry of cash_made_on_every_run is this run's pay, and gold must have grown by
        // exactly that.
        int earned = cc.cash_made_on_every_run[cc.cash_made_on_every_run.Count - 1];
        Assert.True(earned > 0);
        Assert.Equal(goldBefore + earned, cc.playerGold);
        Assert.True(File.Exists(Path.Combine(dir, "playerInfo.dat")));
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void A_second_start_loads_the_first_ones_save()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        Game.Start(dir, 5, SystemLanguage.English);
        Game.Launch();
        Assert.True(Game.RunUntilGameOver(300f));
        int gold = Game.cc.playerGold;
        Assert.True(gold > 0);

        // A different seed but the same folder, so only the save can bring the gold back.
        GameInfoController cc = Game.Start(dir, 6, SystemLanguage.English);

        Assert.Contains("Loaded Save", Debug.History);
        Assert.DoesNotContain("FIRST EVER GAME LAUNCH, SO CLEAR DATA", Debug.History);
        Assert.Equal(gold, cc.playerGold);
    }
}
