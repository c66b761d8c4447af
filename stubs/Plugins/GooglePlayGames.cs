// Stand-in for the Google Play Games plugin (GooglePlayGames.PlayGamesPlatform): no network; signing out signs out the local player of Social.
using UnityEngine;
using UnityEngine.SocialPlatforms.Impl;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        static PlayGamesPlatform instance;

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (instance == null) instance = new PlayGamesPlatform();
                return instance;
            }
        }

        // Play Games would become Social's platform; here Social always has the local player.
        public static PlayGamesPlatform Activate()
        {
            return Instance;
        }

        public void SignOut()
        {
            ((LocalUser)Social.localUser).SetAuthenticated(false);
        }
    }
}
