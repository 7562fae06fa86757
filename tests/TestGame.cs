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

    /// <summary>A loopback port no one listens on, for a Wi-Fi table of the test's own.</summary>
    public static int FreePort()
    {
        var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        l.Start();
        int p = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return p;
    }

    /// <summary>The web folder in the checkout (stubs/web), for the --web setting.</summary>
    public static string WebFolder()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "web"))) dir = dir.Parent;
        return Path.Combine(dir.FullName, "stubs", "web");
    }
}
