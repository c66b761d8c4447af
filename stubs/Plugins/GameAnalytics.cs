// Stand-in for the GameAnalytics SDK (GameAnalyticsSDK.GameAnalytics): design events are kept in a list instead of being sent.
using System.Collections.Generic;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        public static List<string> DesignEvents = new List<string>();

        public static void NewDesignEvent(string eventName)
        {
            DesignEvents.Add(eventName);
        }
    }
}
