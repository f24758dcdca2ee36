using System;
using GameServer;
using UnityEngine;

/// <summary>
/// Starts the game: the game server's stand-in (unless the setting GAME_SERVER_URL names one),
/// the scene "Launch", then the player loop with the typed device on standard input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        string gameServerUrl = Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? new WebServer(0).Start();
        Scenes.Register(gameServerUrl);
        Player.LoadScene("Launch");
        Player.Run(Console.In);
    }
}
