using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using GameServer;

/// <summary>
/// The game started as the README starts it, driven through the typed device, with its own saved
/// progress and its own game server.
/// </summary>
public sealed class Game : IDisposable
{
    private readonly Process process;
    private readonly List<string> output = new List<string>();
    public readonly string PrefsFile;
    public readonly WebServer Server;

    /// <summary>Today's day number, the key under which the daily bonus is recorded.</summary>
    public static string Today
    {
        get { return (DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 86400).ToString(); }
    }

    /// <summary>Saved ints to start with, as "key=value"; today's bonus counts as taken unless bonus is true.</summary>
    public static string NewPrefs(bool bonus = false, params string[] ints)
    {
        string file = Path.GetTempFileName();
        IEnumerable<string> all = bonus ? ints : ints.Append(Today + "=1");
        File.WriteAllLines(file, all.Select(i => "i\t" + i.Replace('=', '\t')));
        return file;
    }

    public Game(string prefsFile, int urgeCount = 0)
    {
        PrefsFile = prefsFile;
        Server = new WebServer(urgeCount);
        ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "player.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false
        };
        info.Environment["PLAYERPREFS_FILE"] = prefsFile;
        info.Environment["GAME_SERVER_URL"] = Server.Start();
        process = Process.Start(info);
        process.OutputDataReceived += (sender, e) =>
        {
            lock (output)
            {
                if (e.Data != null)
                {
                    output.Add(e.Data);
                }
                Monitor.PulseAll(output);
            }
        };
        process.ErrorDataReceived += (sender, e) =>
        {
            lock (output)
            {
                if (e.Data != null)
                {
                    output.Add(e.Data);
                }
            }
        };
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
    }

    public string[] Console
    {
        get
        {
            lock (output)
            {
                return output.ToArray();
            }
        }
    }

    public void Send(params string[] commands)
    {
        foreach (string command in commands)
        {
            process.StandardInput.WriteLine(command);
        }
        process.StandardInput.Flush();
    }

    /// <summary>The screen's lines, once every command sent before has run.</summary>
    public List<string> Show()
    {
        int from = Console.Length;
        Send("show");
        lock (output)
        {
            DateTime deadline = DateTime.UtcNow.AddSeconds(60);
            while (output.Skip(from).All(line => line != "--"))
            {
                if (DateTime.UtcNow > deadline || process.HasExited)
                {
                    throw new TimeoutException("no screen from the game:\n" + string.Join("\n", output));
                }
                Monitor.Wait(output, 500);
            }
            return output.Skip(from).TakeWhile(line => line != "--").Where(line => line.Contains(" at (")).ToList();
        }
    }

    /// <summary>The screen once the condition holds, letting the game run up to ten seconds for it.</summary>
    public List<string> WaitFor(Func<List<string>, bool> condition)
    {
        List<string> screen = Show();
        for (int tries = 0; tries < 100 && !condition(screen); tries++)
        {
            Send("wait 0.1");
            screen = Show();
        }
        return screen;
    }

    public static bool Has(List<string> screen, string path, string text = null)
    {
        return screen.Any(line => line.StartsWith(path + " ") && (text == null || line.Contains("\"" + text + "\"")));
    }

    public static int Count(List<string> screen, string path)
    {
        return screen.Count(line => line.StartsWith(path + " "));
    }

    /// <summary>The text of the first line at that path.</summary>
    public static string TextOf(List<string> screen, string path)
    {
        string line = screen.First(l => l.StartsWith(path + " "));
        return Regex.Match(line, "\"(.*)\"").Groups[1].Value;
    }

    /// <summary>The screen points of the objects at that path: a line's points, else the objects' own positions.</summary>
    public static List<string> Points(List<string> screen, string path)
    {
        return screen.Where(line => line.StartsWith(path + " ")).SelectMany(line =>
            Regex.Matches(line, @"\((-?\d+), (-?\d+)\)").Skip(path.EndsWith("Line") ? 1 : 0)
                .Select(m => m.Groups[1].Value + " " + m.Groups[2].Value)).ToList();
    }

    /// <summary>Presses the first dot of the level's first line and drags along every line in turn.</summary>
    public void Trace()
    {
        List<string> points = Points(Show(), "Level(Clone)/Line");
        Send("press " + points[0]);
        Send(points.Where((point, i) => i % 2 == 1).Select(point => "drag " + point).ToArray());
        Send("release");
    }

    /// <summary>Quits and gives the saved progress.</summary>
    public Dictionary<string, string> Quit()
    {
        Send("quit");
        process.WaitForExit(30000);
        return Prefs(PrefsFile);
    }

    public static Dictionary<string, string> Prefs(string file)
    {
        return File.ReadAllLines(file).Select(line => line.Split('\t')).ToDictionary(parts => parts[1], parts => parts[2]);
    }

    public void Dispose()
    {
        if (!process.HasExited)
        {
            process.Kill();
        }
        Server.Stop();
    }
}
