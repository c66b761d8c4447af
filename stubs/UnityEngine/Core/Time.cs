// Stand-in for the Unity engine's Time (scaled and unscaled frame time, fixed step), advanced by EngineHost.
using System;

namespace UnityEngine
{
    public static class Time
    {
        internal static double s_Time, s_FixedTime, s_Realtime, s_LevelLoad;
        internal static float s_DeltaTime, s_UnscaledDeltaTime;
        internal static float s_FixedDeltaTime = 0.02f;
        internal static float s_TimeScale = 1f;
        internal static bool s_InFixedStep;
        internal static int s_FrameCount;

        public static float deltaTime { get { return s_InFixedStep ? s_FixedDeltaTime : s_DeltaTime; } }
        public static float unscaledDeltaTime { get { return s_UnscaledDeltaTime; } }
        public static float fixedDeltaTime { get { return s_FixedDeltaTime; } set { s_FixedDeltaTime = Math.Max(value, 0.0001f); } }
        public static float time { get { return (float)(s_InFixedStep ? s_FixedTime : s_Time); } }
        public static float fixedTime { get { return (float)s_FixedTime; } }
        public static float timeScale { get { return s_TimeScale; } set { s_TimeScale = Math.Max(value, 0f); } }
        public static float realtimeSinceStartup { get { return (float)s_Realtime; } }
        public static float timeSinceLevelLoad { get { return (float)(s_Time - s_LevelLoad); } }
        public static int frameCount { get { return s_FrameCount; } }

        internal static void Reset()
        {
            s_Time = s_FixedTime = s_LevelLoad = s_Realtime = 0;
            s_DeltaTime = s_UnscaledDeltaTime = 0f;
            s_FixedDeltaTime = 0.02f;
            s_TimeScale = 1f;
            s_InFixedStep = false;
            s_FrameCount = 0;
        }
    }
}
