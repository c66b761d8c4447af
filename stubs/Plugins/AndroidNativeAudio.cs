// Stand-in for the Android Native Audio plugin (AndroidNativeAudio): no device sound pool; it keeps the loaded files and the plays asked.
using System.Collections.Generic;

public static class AndroidNativeAudio
{
    // Loaded file id -> path, and the path of each sound played, in order.
    public static Dictionary<int, string> Files = new Dictionary<int, string>();
    public static List<string> Played = new List<string>();
    public static int PoolSize;

    static int lastFileID;
    static int lastStreamID;

    public static void makePool(int maxStreams)
    {
        PoolSize = maxStreams;
    }

    public static int load(string audioFile)
    {
        lastFileID++;
        Files[lastFileID] = audioFile;
        return lastFileID;
    }

    // Returns the stream id, or 0 when the file is not loaded (as the sound pool does).
    public static int play(int fileID, float leftVolume, float rightVolume, int priority, int loop, float rate)
    {
        string path;
        if (!Files.TryGetValue(fileID, out path)) return 0;
        Played.Add(path);
        lastStreamID++;
        return lastStreamID;
    }

    public static void unload(int fileID)
    {
        Files.Remove(fileID);
    }

    // Test-only: empty pool, ids start again from 1.
    public static void ResetForTest()
    {
        Files.Clear();
        Played.Clear();
        PoolSize = 0;
        lastFileID = 0;
        lastStreamID = 0;
    }
}
