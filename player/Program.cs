// The start: plays the engine's part from a terminal. It builds scene 0 out of the real scripts,
// runs the frame loop (in real time, or as fast as possible with --fast) and reads typed commands,
// one a line, from standard input: show, click, tap, type, key escape, wait, quit.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Main returns 2 when the arguments are bad and 0 otherwise. Apply runs before any scene is
    /// registered or loaded, so scene 0's scripts already see the data path, web root and address.
    /// </summary>
    public static int Main(string[] args)
    {
        var settings = Settings.Parse(args);
        if (settings == null) return 2;
        settings.Apply();
        Scenes.Register();
        PlayerLoop.LoadScene(0);

        // Lines are read on their own thread, so real-time mode keeps running frames while no
        // input has arrived. CompleteAdding marks the end of input.
        var lines = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null) lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();

        var commands = new Commands();
        var clock = Stopwatch.StartNew();
        double nextFrame = 0;
        float waiting = 0f;
        while (!PlayerLoop.QuitRequested)
        {
            // A new command is read only once the previous command's wait has run out.
            if (waiting <= 0f)
            {
                string line;
                if (settings.Fast)
                {
                    // In fast mode, Take blocks for the next line. It throws
                    // InvalidOperationException once input has ended and the queue is empty, which
                    // ends the loop.
                    try { line = lines.Take(); } catch (InvalidOperationException) { break; }
                }
                else if (!lines.TryTake(out line))
                {
                    // In real time, a missing line still lets a frame run. The loop ends only when
                    // input has ended and every queued line has been taken.
                    if (lines.IsCompleted) break;
                    line = null;
                }
                if (line != null)
                {
                    waiting = commands.Run(line);
                    if (waiting < 0f) break;
                    // In fast mode, a zero-wait command is followed at once by the next line with
                    // no frame between, so for example a show right after a click sees the same
                    // frame.
                    if (settings.Fast && waiting == 0f) continue;
                }
            }
            if (!settings.Fast)
            {
                double wait = nextFrame - clock.Elapsed.TotalSeconds;
                if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
                // Each frame is due one FrameTime after the last, but no earlier than 0.1 s behind
                // the clock. After a 2 s stall, only about 0.1 s of catch-up frames run back to
                // back.
                nextFrame = Math.Max(nextFrame, clock.Elapsed.TotalSeconds - 0.1) + PlayerLoop.FrameTime;
            }
            PlayerLoop.Frame(PlayerLoop.FrameTime);
            // Each frame subtracts FrameTime from the wait. If FrameTime were 0.02, "wait 1" would
            // run about 50 frames.
            waiting -= PlayerLoop.FrameTime;
        }
        Console.Out.Flush();
        return 0;
    }
}

/// <summary>The player's settings, from its command line.</summary>
public class Settings
{
    /// <summary>
    /// By default the data folder is .cardgame/phone under the user's home folder.
    /// </summary>
    public string Data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".cardgame", "phone");
    public string Web;
    public string Address = "127.0.0.1";
    public int Port = 7777;
    public bool Fast;
    public string[] Installed = new string[0];

    public static Settings Parse(string[] args)
    {
        var s = new Settings();
        for (int i = 0; i < args.Length; i++)
        {
            // Next advances i past the value it returns. An option given last with no value throws
            // ArgumentException, which is caught below.
            string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException(args[i] + " needs a value");
            try
            {
                switch (args[i])
                {
                    // GetFullPath resolves a relative folder against the current directory.
                    case "--data": s.Data = Path.GetFullPath(Next()); break;
                    case "--web": s.Web = Path.GetFullPath(Next()); break;
                    case "--address": s.Address = Next(); break;
                    // A port that is not a number throws FormatException and ends in the same
                    // usage message.
                    case "--port": s.Port = int.Parse(Next()); break;
                    case "--fast": s.Fast = true; break;
                    // Package names are split on commas only; spaces around them are kept.
                    case "--installed": s.Installed = Next().Split(','); break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine("usage: Player [--data DIR] [--web DIR] [--address A] [--port P] [--installed PKG,...] [--fast]");
                // Null tells Main to stop with exit code 2.
                return null;
            }
        }
        return s;
    }

    public void Apply()
    {
        // Apply copies each setting into the static fields that the UnityEngine classes read.
        Application.persistentDataPath = Data;
        WWW.WebRoot = Web;
        // UnionWith adds the packages to any already present; it does not replace them.
        AndroidJavaObject.InstalledPackages.UnionWith(Installed);
        UnityEngine.Networking.NetworkLoop.Address = Address;
        UnityEngine.Networking.NetworkLoop.Port = Port;
    }
}
