// Stand-in for the Chartboost ads plugin (ChartboostSDK): no ad is shown; a rewarded video completes only when a test says so.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public sealed class CBLocation
    {
        readonly string name;

        CBLocation(string name) { this.name = name; }

        public override string ToString() { return name; }

        public static readonly CBLocation GameOver = new CBLocation("Game Over");
    }

    public static class Chartboost
    {
        public static event Action<CBLocation, int> didCompleteRewardedVideo;

        // What was asked, readable by the host and tests.
        public static List<CBLocation> RewardedVideoRequests = new List<CBLocation>();

        // Test-only: when set, a requested rewarded video reports it was watched to the end with TestReward.
        public static bool TestCompletesRewardedVideo;
        public static int TestReward;

        public static void showRewardedVideo(CBLocation location)
        {
            RewardedVideoRequests.Add(location);
            if (TestCompletesRewardedVideo && didCompleteRewardedVideo != null)
                didCompleteRewardedVideo(location, TestReward);
        }

        // Test-only: no subscribers, nothing asked, videos not completed.
        public static void ResetForTest()
        {
            didCompleteRewardedVideo = null;
            RewardedVideoRequests.Clear();
            TestCompletesRewardedVideo = false;
            TestReward = 0;
        }
    }
}
