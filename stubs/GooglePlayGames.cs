// Stand-in for the Google Play Games plug-in (GooglePlayGames.PlayGamesPlatform). Reports and increments answer
// success; the leaderboard screen is reported to the host.
using System;
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        static readonly PlayGamesPlatform instance = new PlayGamesPlatform();

        public static PlayGamesPlatform Instance { get { return instance; } }

        // Makes Social.* go to Google Play Games; here Social already answers for it.
        public static PlayGamesPlatform Activate()
        {
            return instance;
        }

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
        {
            if (callback != null) callback(true);
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            if (EngineHost.Report != null) EngineHost.Report("leaderboard: " + leaderboardId);
        }
    }
}
