/*
 * Checks a save and load round trip in a new temporary folder: three progress values are saved,
 * zeroed in memory, then loaded back, and must come back unchanged, with playerInfo.dat written in
 * that folder.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveLoadTests
{
    [Fact]
    public void Save_writes_the_progress_file_and_Load_reads_it_back()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        GameInfoController cc = Game.Start(dir, 1, SystemLanguage.English);

        cc.playerGold = 1234;
        cc.playerShells = 56;
        cc.distanceRecord = 789f;
        cc.Save();
        cc.playerGold = 0;
        cc.playerShells = 0;
        cc.distanceRecord = 0f;
        cc.Load();

        Assert.True(File.Exists(Path.Combine(dir, "playerInfo.dat")));
        Assert.Equal(1234, cc.playerGold);
        Assert.Equal(56, cc.playerShells);
        Assert.Equal(789f, cc.distanceRecord);
    }
}
