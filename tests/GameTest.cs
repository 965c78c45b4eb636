using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's scenes with its own commands, from fresh prefs and menu choices.</summary>
public abstract class GameTest
{
    readonly StringWriter output = new();

    protected GameTest()
    {
        Console.SetOut(output);
        foreach (var key in new[] { "Score", "unlockNum", "unlockPlayerNum", "RopeCount" }) PlayerPrefs.SetInt(key, 0);
        (LevelController.next, menuMangaer.LevelNum, PlayerSelectionManger.playerNum, PlayerHealht.damagePlayer) = (false, 0, 0, false);
        Time.timeScale = 1;
    }

    /// <summary>What was printed since the last call.</summary>
    protected string Said()
    {
        var text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }

    protected static void Run(params string[] commands)
    {
        foreach (var command in commands) Host.Run(command);
    }

    /// <summary>Chooses a character and a level in the menu and plays until the level has started.</summary>
    protected static void Play(int level, int character = 0)
    {
        Run("load 1", $"click PlayerSelection {character}", $"click LevelSelection {level}", "click PlayButton", "wait 3.2");
        Assert.Equal("Level", Engine.SceneName);
    }

    /// <summary>Runs frames until the condition holds, failing after that many seconds.</summary>
    protected static void Until(Func<bool> condition, float seconds)
    {
        for (int i = 0; i < seconds / Engine.FrameStep && !condition(); i++) Run("wait 0.02");
        Assert.True(condition());
    }

    /// <summary>The object of that name in the current scene, an active one first.</summary>
    protected static GameObject Obj(string name) => Engine.Objects.OrderBy(g => !g.activeInHierarchy).First(g => g.name == name);
    protected static bool On(string name) => Obj(name).activeSelf;
    protected static bool[] On(string prefix, int count) => Enumerable.Range(0, count).Select(i => On(prefix + i)).ToArray();
    protected static string Text(string name) => Obj(name).GetComponent<Text>().text;
    protected static float Fill(string name) => Obj(name).GetComponent<Image>().fillAmount;
    protected static int Pref(string key) => PlayerPrefs.GetInt(key);
}
