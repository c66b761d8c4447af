// Stand-in for the old Unity Ads API (UnityEngine.Advertisements): no ad is shown; the result reported is the one a test set (default Skipped).
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public bool pause;
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static string gameId;
        public static bool testMode;
        public static bool isInitialized;
        public static int ShowCalls;

        // Test-only: whether an ad is ready, and what showing it reports.
        public static bool TestReady;
        public static ShowResult TestResult = ShowResult.Skipped;

        // The game is a mobile build.
        public static bool isSupported { get { return true; } }

        public static void Initialize(string appId, bool testMode)
        {
            gameId = appId;
            Advertisement.testMode = testMode;
            isInitialized = true;
        }

        public static bool isReady() { return TestReady; }

        public static void Show(string zoneId, ShowOptions options)
        {
            ShowCalls++;
            if (options != null && options.resultCallback != null)
                options.resultCallback(TestResult);
        }

        // Test-only: not initialized, not ready, result Skipped.
        public static void ResetForTest()
        {
            gameId = null;
            testMode = false;
            isInitialized = false;
            ShowCalls = 0;
            TestReady = false;
            TestResult = ShowResult.Skipped;
        }
    }
}
