// Scene 1, the main menu (MainCanvas).
using UnityEngine;

public static partial class Scenes
{
    static void BuildMainCanvas()
    {
    }
}
