using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share the engine's static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from empty PlayerPrefs at normal speed, with what a player sees captured.</summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out, log = Console.Error;

    protected GameTest()
    {
        Console.SetOut(output);
        Console.SetError(TextWriter.Null);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Console.SetError(log);
    }

    protected static void Load(int scene) => Host.Load(scene);

    protected static void Do(params string[] lines)
    {
        foreach (var line in lines) Host.Do(line);
    }

    protected static GameObject O(string name) => Host.Lookup(name);

    protected static bool Shown(string name) => Host.Lookup(name).activeInHierarchy;

    protected static int Pref(string key) => PlayerPrefs.GetInt(key);

    protected static Color ColourOf(GameObject o) => o.GetComponent<MeshRenderer>().material.color;

    /// <summary>What the player saw since the last call.</summary>
    protected string Seen()
    {
        var seen = output.ToString();
        output.GetStringBuilder().Clear();
        return seen;
    }
}
