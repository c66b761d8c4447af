// Stand-in for the Unity engine's QualitySettings and SystemInfo (plain values).
namespace UnityEngine
{
    public enum AnisotropicFiltering { Disable, Enable, ForceEnable }

    public static class QualitySettings
    {
        public static int currentLevel;
        public static AnisotropicFiltering anisotropicFiltering { get; set; } = AnisotropicFiltering.Enable;
        public static int antiAliasing { get; set; }
        public static int shadowCascades { get; set; }
        public static int vSyncCount { get; set; } = 1;
        /// <summary>
        /// Only stores the index; Unity also applies the level's other settings.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { currentLevel = index; }
    }

    public static class SystemInfo
    {
        public static int systemMemorySize { get; set; } = 2048;
    }
}
