// Stand-in for the Unity engine's Application, SystemLanguage and RuntimePlatform (paths and language set by the host).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsEditor, Android, IPhonePlayer, LinuxPlayer }

    public enum SystemLanguage
    {
        Arabic, English, French, German, Indonesian, Italian, Japanese, Korean, Portuguese, Russian, Spanish, Thai, Turkish,
        ChineseSimplified, ChineseTraditional, Unknown
    }

    public static class Application
    {
        public static string persistentDataPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "persistent");
        public static string streamingAssetsPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        public static string dataPath { get; set; } = AppContext.BaseDirectory.TrimEnd('/', '\\');
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static int targetFrameRate { get; set; } = -1;

        // What OpenURL was asked to open, and whether Quit was called.
        public static List<string> OpenedUrls = new List<string>();
        public static bool QuitRequested;

        /// <summary>
        /// The index is only stored for EngineHost to act on, whereas Unity itself loads the level.
        /// </summary>
        public static void LoadLevel(int index) { EngineHost.s_PendingLevel = index; }
        public static void Quit() { QuitRequested = true; }
        public static void OpenURL(string url) { OpenedUrls.Add(url); }
    }
}
