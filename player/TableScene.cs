// Scene 2, the game against the computer.
using UnityEngine;

public static partial class Scenes
{
    static void BuildSinglePlayer()
    {
    }
}
