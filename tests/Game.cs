using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the example host, as a player types it, and keeps what it printed.
static class Game
{
    public static string Start()
    {
        return Printed(Host.Start);
    }

    public static string Do(params string[] commands)
    {
        return Printed(() =>
        {
            foreach (string command in commands)
                Host.Command(command);
        });
    }

    // From a fresh start to level selection, with the animal's progress saved.
    public static void LevelSelection(string animalButton, string progressKey = "LevelLion", int progress = 0)
    {
        Start();
        PlayerPrefs.SetInt(progressKey, progress);
        Do("click playButton", "wait 0.1", "click " + animalButton, "wait 0.1");
    }

    // From a fresh start past the first launch into gameplay: the animal's button, then the level's.
    public static void Level(string animalButton, string levelButton, string progressKey = "LevelLion", int progress = 0)
    {
        LevelSelection(animalButton, progressKey, progress);
        PlayerPrefs.SetInt("Startup", 2);
        Do("click " + levelButton, "wait 0.2");
        Assert.Equal(4, Application.loadedLevel);
    }

    // Shoots every enemy, the spawner's first one included, waiting for each to be removed, until
    // the LevelUp menu shows.
    public static void Win()
    {
        Do("wait 1");
        GameObject enemy;
        for (int shot = 0; shot < 10 && (enemy = GameObject.FindGameObjectWithTag("Enemy")) != null; shot++)
            Do("hit Bullet " + enemy.name, "wait 2.4");
        Assert.True(Shown("LevelUp"));
    }

    public static bool Shown(string name)
    {
        return GameObject.Find(name);
    }

    static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }
}
