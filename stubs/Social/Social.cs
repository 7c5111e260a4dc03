// Stand-in for UnityEngine.Social (Unity's social API: sign-in, leaderboards, achievements): a local player signs
// in at once; reported scores are kept in memory (the best per leaderboard, readable by the host through
// StandInSocial.Scores); the achievements and leaderboard screens are logged.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        class LocalUser : ILocalUser
        {
            internal bool authenticated;

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback?.Invoke(true);
            }
        }

        static readonly LocalUser s_User = new LocalUser();

        public static ILocalUser localUser => s_User;

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!s_User.authenticated)
            {
                Debug.Log("Social: ReportScore before sign-in");
                callback?.Invoke(false);
                return;
            }
            if (!StandInSocial.s_Scores.TryGetValue(board, out long best) || score > best) StandInSocial.s_Scores[board] = score;
            callback?.Invoke(true);
        }

        public static void ShowAchievementsUI() => Debug.Log("Social: achievements screen shown");

        public static void ShowLeaderboardUI() => Debug.Log("Social: leaderboard screen shown");
    }

    // Host-facing (tests): the best score reported to each leaderboard.
    public static class StandInSocial
    {
        internal static readonly Dictionary<string, long> s_Scores = new Dictionary<string, long>();

        public static IReadOnlyDictionary<string, long> Scores => s_Scores;
    }
}
