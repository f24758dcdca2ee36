using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Tests that run the engine stand-in in the test's own process, one at a time.</summary>
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection
{
}

public static class InProcess
{
    static InProcess()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
        Player.Output = TextWriter.Null;
        Player.RegisterScene("Empty", () => { });
    }

    /// <summary>An empty scene and no saved progress.</summary>
    public static void Start()
    {
        PlayerPrefs.DeleteAll();
        Player.LoadScene("Empty");
    }

    public static void Run(string command)
    {
        Player.Execute(command);
        Player.Frame();
    }
}
