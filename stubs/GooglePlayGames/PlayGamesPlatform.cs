// Stand-in for the Google Play Games plugin (a sign-in service, not rebuilt): the platform behind
// Social (stubs/UnityEngine/SocialPlatforms), whose local user signs in at once.
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static bool DebugLogEnabled { get; set; }
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

        public static PlayGamesPlatform Activate()
        {
            Debug.Log("Google Play Games activated");
            return Instance;
        }

        public ILeaderboard CreateLeaderboard() => new Social.Leaderboard();
    }
}

namespace GooglePlayGames.BasicApi
{
    /// <summary>The plugin's namespace, which the scripts import; nothing in it is called.</summary>
    internal static class Namespace { }
}
