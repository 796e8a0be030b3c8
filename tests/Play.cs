using System;
using System.Globalization;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The game keeps static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A player's session on the example's scenes: its own prefs folder, a seeded Random, the typed
/// commands, and what the screen and the log show.
/// </summary>
public abstract class Play : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter log = new StringWriter();
    protected readonly string data = Directory.CreateTempSubdirectory().FullName;

    protected Play()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", data);
        UnityEngine.Random.InitState(7);
        Time.timeScale = 1f;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Advertisement.noAdLoaded = false;
        Advertisement.showResult = ShowResult.Finished;
        PlayGamesPlatform.Instance.SignOut();
        Console.SetOut(log);
        Scenes.Register();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(data, true);
    }

    protected void Open(string scene)
    {
        Host.LoadScene(scene);
        Host.Frame();
    }

    protected void Do(params string[] commands)
    {
        foreach (var c in commands) Commands.Run(c);
    }

    protected string Log { get { return log.ToString(); } }

    protected static GameObject Find(string name)
    {
        return Host.Objects.First(g => g.name == name);
    }

    protected static bool Shown(string name)
    {
        return Host.Objects.Any(g => g.name == name && g.activeInHierarchy);
    }

    protected static string Text(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    protected static Vector3 Position(string name)
    {
        return Find(name).transform.position;
    }

    /// <summary>Starts a level with a raw score bonus (as a continue leaves it) in a control mode.</summary>
    protected void Game(int level, int adder = 0, int input = 3)
    {
        PlayerPrefs.SetInt("Level", level);
        PlayerPrefs.SetInt("adder", adder);
        PlayerPrefs.SetInt("Input", input);
        Open("Game");
    }

    /// <summary>Steers with the Left and Right buttons into the lowest enemy until the game is over.</summary>
    protected void Crash()
    {
        for (int i = 0; i < 1000 && !Shown("GameOverMenu"); i++)
        {
            var enemy = Host.Objects.Where(g => g.tag == "Enemy" && g.activeInHierarchy).OrderBy(g => g.transform.position.y).FirstOrDefault();
            float x = Position("Player").x;
            if (enemy != null && enemy.transform.position.x < x - 1) Do("press Left");
            else if (enemy != null && enemy.transform.position.x > x + 1) Do("press Right");
            else Host.Frame();
        }
        Assert.True(Shown("GameOverMenu"));
    }
}
