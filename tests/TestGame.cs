using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene through the player's builders on a fresh phone (its own data folder).</summary>
public static class TestGame
{
    public static string Start(int scene, string data = null)
    {
        PlayerLoop.Reset();
        data ??= Path.Combine(Path.GetTempPath(), "cardgame-test-" + Guid.NewGuid().ToString("N"));
        Application.persistentDataPath = data;
        Scenes.Register();
        PlayerLoop.LoadScene(scene);
        return data;
    }
}
