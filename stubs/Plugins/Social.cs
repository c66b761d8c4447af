// Stand-in for Unity's Social API (UnityEngine.Social, UnityEngine.SocialPlatforms): a local player signs in with no network; scores and achievements are kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

namespace UnityEngine
{
    public static class Social
    {
        static LocalUser user = new LocalUser();

        // What was sent, readable by the host and tests.
        public static List<KeyValuePair<string, long>> ReportedScores = new List<KeyValuePair<string, long>>();
        public static Dictionary<string, double> ReportedProgress = new Dictionary<string, double>();
        public static int LeaderboardUIShown;
        public static int AchievementsUIShown;

        public static ILocalUser localUser { get { return user; } }

        /// <summary>
        /// Every score is accepted at once and the callback gets true. With a real social platform,
        /// the report goes over the network and can fail.
        /// </summary>
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            ReportedScores.Add(new KeyValuePair<string, long>(board, score));
            if (callback != null) callback(true);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            ReportedProgress[achievementID] = progress;
            if (callback != null) callback(true);
        }

        public static void ShowLeaderboardUI() { LeaderboardUIShown++; }

        public static void ShowAchievementsUI() { AchievementsUIShown++; }

        // Test-only: signed out, nothing reported.
        public static void ResetForTest()
        {
            user = new LocalUser();
            ReportedScores.Clear();
            ReportedProgress.Clear();
            LeaderboardUIShown = 0;
            AchievementsUIShown = 0;
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
        string userName { get; }
        string id { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
    }

    // Only a field type in src.
    public interface ILeaderboard { }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    public class LocalUser : ILocalUser
    {
        bool signedIn;

        public string userName { get { return "Player"; } }
        public string id { get { return "local"; } }
        public bool authenticated { get { return signedIn; } }

        /// <summary>
        /// Sign-in here always succeeds at once and calls back true. A real platform's sign-in is a
        /// request that can fail or be cancelled.
        /// </summary>
        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            if (callback != null) callback(true);
        }

        public void SetAuthenticated(bool value) { signedIn = value; }
    }
}
