using System.IO;
using UnityEngine;
using Xunit;

public class SaveLoadTests
{
    [Fact]
    public void Save_writes_the_progress_file_and_Load_reads_it_back()
    {
        EngineHost.Reset();
        GameInfoController.control = null;
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        GameObject holder = new GameObject("GameInfoController");
        holder.SetActive(false);
        GameInfoController cc = holder.AddComponent<GameInfoController>();
        GameObject fade = new GameObject("fade");
        fade.SetActive(false);
        cc.fade = fade.AddComponent<FadeScript>();
        holder.SetActive(true);

        cc.playerGold = 1234;
        cc.playerShells = 56;
        cc.distanceRecord = 789f;
        cc.Save();
        cc.playerGold = 0;
        cc.playerShells = 0;
        cc.distanceRecord = 0f;
        cc.Load();

        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "playerInfo.dat")));
        Assert.Equal(1234, cc.playerGold);
        Assert.Equal(56, cc.playerShells);
        Assert.Equal(789f, cc.distanceRecord);
    }
}
