// The scene builders: each makes the named objects of one scene out of the real scripts, with the
// field values the scripts need, as the scene file in the Unity project would have held them.
using UnityEngine;

public static partial class Scenes
{
    public static void Register()
    {
        PlayerLoop.RegisterScene(0, "Splash", BuildSplash);
        PlayerLoop.RegisterScene(1, "MainCanvas", BuildMainCanvas);
        PlayerLoop.RegisterScene(2, "SinglePlayer", BuildSinglePlayer);
        PlayerLoop.RegisterScene(3, "WifiMultiplayer", BuildWifiMultiplayer);
    }

    /// <summary>An object named by the scene, under a parent or at the root.</summary>
    public static GameObject Make(string name, Transform parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        go.SetActive(active);
        return go;
    }

    static void BuildSplash()
    {
        Make("SplashScreen").AddComponent<SplashScreen>();
    }
}
