// Stand-in for Unity's Application, Screen and Handheld on a phone: the data folder is a setting
// of the player; opening a URL, quitting and vibrating write one log line each.
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public static class Application
    {
        static string dataPath = Path.Combine(Path.GetTempPath(), "cardgame-data");

        /// <summary>The phone's app data folder; the player's --data setting.</summary>
        public static string persistentDataPath
        {
            get => dataPath;
            // Unity's persistentDataPath is read-only; this stub lets it be set, and setting it
            // also creates the folder and reloads PlayerPrefs.
            set { dataPath = value; Directory.CreateDirectory(value); PlayerPrefs.Reload(); }
        }
        public static string identifier => "com.example.cardgame";
        public static string version => "1.0";
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static bool isMobilePlatform => true;
        public static bool isEditor => false;
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; }
        public static int loadedLevel => PlayerLoop.ActiveSceneIndex;
        public static string loadedLevelName => PlayerLoop.ActiveSceneName;

        public static void OpenURL(string url)
        {
            // Unity opens the URL in a browser. This stub only writes a log line and then makes
            // the player lose focus.
            Debug.Log("Application.OpenURL " + url);
            PlayerLoop.LoseFocus();
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            PlayerLoop.QuitRequested = true;
        }

        public static AsyncOperation LoadLevelAsync(int index) => PlayerLoop.RequestLoad(index);
        public static AsyncOperation LoadLevelAsync(string name) => PlayerLoop.RequestLoad(PlayerLoop.SceneIndex(name));
        public static void LoadLevel(int index) => PlayerLoop.RequestLoad(index);
        public static void LoadLevel(string name) => PlayerLoop.RequestLoad(PlayerLoop.SceneIndex(name));
    }

    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
        public static float dpi => 320f;
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Handheld
    {
        public static void Vibrate() => Debug.Log("Handheld.Vibrate");
    }
}
