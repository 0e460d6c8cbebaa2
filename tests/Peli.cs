using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game anew with empty PlayerPrefs, kept in a folder of the test run's own, and
/// an English system; it fails when a script threw.
/// </summary>
public abstract class Peli : IDisposable
{
    static Peli()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "peli-testit-" + Environment.ProcessId));
    }

    protected Peli()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
        Host.buildList = new[] { "Splash", "TitleScreen", "TutorialScreen2", "Baby1", "Olohuone1", "Cinema2", "Party1", "Work2",
            "Ranking", "Menu", "Options", "Level0", "Level1", "Level2", "Level3", "Level4" };
    }

    public virtual void Dispose()
    {
        Assert.Empty(Host.errors);
        Host.Reset();
    }

    /// <summary>
    /// Loads the scene with the objects that build makes; their Start comes with the next frame.
    /// </summary>
    protected static void Lataa(string scene, Action build)
    {
        Host.buildScene = _ => build();
        SceneManager.LoadScene(scene);
        Host.Frame();
    }

    protected static void Ruudut(int n)
    {
        for (int i = 0; i < n; i++)
            Host.Frame();
    }

    /// <summary>
    /// The key is down for one frame, then up.
    /// </summary>
    protected static void Paina(KeyCode nappi)
    {
        Host.Press(nappi);
        Host.Frame();
        Host.Release(nappi);
        Host.Frame();
    }

    protected static GameObject Go(string nimi, params Type[] osat) { return new GameObject(nimi, osat); }

    protected static T Go<T>(string nimi, params Type[] osat) where T : Component
    {
        GameObject g = new GameObject(nimi, osat);
        return g.GetComponent<T>() ?? g.AddComponent<T>();
    }
}
