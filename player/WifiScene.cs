// Scene 3, the Wi-Fi game.
using UnityEngine;

public static partial class Scenes
{
    static void BuildWifiMultiplayer()
    {
    }
}
