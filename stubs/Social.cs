// Stand-in for UnityEngine.Social (the social platform, Google Play Games once activated) and the
// UnityEngine.SocialPlatforms namespace with its ILocalUser. Sign-in, score and achievement reports answer
// success; scores and the achievements screen are reported to the host.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                if (callback != null) callback(true);
            }
        }

        static readonly LocalUser user = new LocalUser();

        public static ILocalUser localUser { get { return user; } }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Report("score: " + score + " to " + board);
            if (callback != null) callback(true);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (callback != null) callback(true);
        }

        public static void ShowAchievementsUI()
        {
            Report("achievements shown");
        }

        static void Report(string line)
        {
            if (EngineHost.Report != null) EngineHost.Report(line);
        }
    }
}
