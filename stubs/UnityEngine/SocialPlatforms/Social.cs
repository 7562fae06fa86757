// Stand-in for Unity's Social API with the Google Play Games platform (a sign-in service, not
// rebuilt): a local user signs in at once; reported scores are kept with the PlayerPrefs (key
// "leaderboard <id>") and loaded back; ShowLeaderboardUI prints them.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        string id { get; }
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IScore
    {
        long value { get; }
    }

    public interface ILeaderboard
    {
        string id { get; set; }
        IScore localUserScore { get; }
        void SetUserFilter(string[] userIDs);
        void LoadScores(Action<bool> callback);
    }

    public static class Social
    {
        internal class LocalUser : ILocalUser
        {
            public string id => authenticated ? "local-player" : "0";
            public string userName => authenticated ? PlayerPrefs.GetString("PlayerName", "Guest") : "";
            public bool authenticated { get; private set; }
            public void Authenticate(Action<bool> callback)
            {
                // Sign-in always succeeds here, on the spot. A real sign-in service can fail and
                // answers later.
                authenticated = true;
                Debug.Log("Signed in as " + id);
                callback?.Invoke(true);
            }
        }

        internal class Score : IScore
        {
            public long value { get; set; }
        }

        internal class Leaderboard : ILeaderboard
        {
            public string id { get; set; } = "";
            public IScore localUserScore { get; private set; }
            /// <summary>
            /// The filter is ignored here. Unity's Social API limits the loaded scores to these
            /// users.
            /// </summary>
            public void SetUserFilter(string[] userIDs) { }
            public void LoadScores(Action<bool> callback)
            {
                localUserScore = new Score { value = Stored(id) };
                callback?.Invoke(localUser.authenticated);
            }
        }

        static ILocalUser user;
        static int generation = -1;

        public static ILocalUser localUser
        {
            get
            {
                if (user == null || generation != PlayerLoop.Generation) { user = new LocalUser(); generation = PlayerLoop.Generation; }
                return user;
            }
        }

        internal static long Stored(string board) => long.TryParse(PlayerPrefs.GetString("leaderboard " + board, "0"), out var v) ? v : 0;

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            bool ok = localUser.authenticated;
            if (ok) PlayerPrefs.SetString("leaderboard " + board, score.ToString());
            Debug.Log("Score " + score + " reported to " + board + (ok ? "" : ": not signed in"));
            callback?.Invoke(ok);
        }

        public static void ShowLeaderboardUI()
        {
            Debug.Log("Leaderboard:");
            foreach (var key in PlayerPrefs.Keys)
                if (key.StartsWith("leaderboard "))
                    Debug.Log("  " + key.Substring(12) + ": " + ((LocalUser)localUser).userName + " " + Stored(key.Substring(12)));
        }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    /// <summary>The Game Center namespace, which the scripts import; nothing in it is called.</summary>
    internal static class Namespace { }
}
