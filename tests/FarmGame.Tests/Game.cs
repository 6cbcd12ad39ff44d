using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A game played through the Player's scene and loop, with its own save file.</summary>
public class Game : IDisposable
{
    public readonly StringWriter Screen = new StringWriter();
    public readonly Player Player;
    public readonly string SaveFile = Path.Combine(Path.GetTempPath(), "farm-test-" + Guid.NewGuid().ToString("N") + ".json");

    public Game()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", SaveFile);
        Player = new Player(Screen);
        Player.Load();
        Assert.Empty(Engine.Errors);
    }

    public Model Model => Player.model;
    public Controller Controller => Player.controller;
    public StateMachine States => Player.stateMachine;

    /// <summary>Runs typed commands, one a line, and returns what they printed.</summary>
    public string Run(string commands)
    {
        Screen.GetStringBuilder().Clear();
        foreach (var line in commands.Split('\n')) Player.Execute(line);
        Assert.Empty(Engine.Errors);
        return Screen.ToString();
    }

    /// <summary>Quits and starts the game again on the same save.</summary>
    public void Restart()
    {
        Player.Quit();
        Player.Load();
        Assert.Empty(Engine.Errors);
    }

    /// <summary>Quits, moves the farm's saved time back, and starts again as if that time had passed.</summary>
    public void RestartLater(int farm, TimeSpan away)
    {
        Player.Quit();
        PlayerPrefs.SetString("offlinefarm" + farm, DateTime.Now.Subtract(away).ToBinary().ToString());
        PlayerPrefs.Save();
        Player.Load();
        Assert.Empty(Engine.Errors);
    }

    public void Dispose()
    {
        File.Delete(SaveFile);
    }
}
