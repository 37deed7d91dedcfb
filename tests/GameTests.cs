/*
 * Each test starts from a deleted prefs file with the menu freshly loaded, drives the static
 * player by pressing button methods, setting touches, calling Enter and stepping frames, then
 * reads the outcome from scene objects, canvases and PlayerPrefs. State lives in Host's statics
 * and in one file, so the constructor's reset is what keeps the tests apart. After any press that
 * loads a scene, two frames are stepped before objects are looked up, because Find only sees the
 * scene that has finished loading.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The jobs, through the example's scenes and the stand-in's host. One class, since the engine is
/// one static player and the prefs one file.
/// </summary>
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this reset runs before each one. The prefs
    /// file is deleted before the menu loads, so the menu's scripts see no keys.
    /// </summary>
    public GameTests()
    {
        File.Delete("PlayerPrefs.txt");
        Scenes.Install();
        Application.LoadLevel("menu");
        Frames(2, 0.02f);
    }

    static void Frames(int count, float seconds)
    {
        for (int i = 0; i < count; i++) Host.Frame(seconds);
    }

    /// <summary>
    /// First throws when the name is absent, so a missing object fails the test at once instead of
    /// passing on a null.
    /// </summary>
    static GameObject Find(string name) => Host.Objects.First(gameObject => gameObject.name == name);

    static T Find<T>(string name) where T : Component => Find(name).GetComponent<T>();

    /// <summary>
    /// If the level is not unlocked or not in the build list, nothing loads and the scene stays as
    /// it was.
    /// </summary>
    static void Open(string level)
    {
        Host.Press("LevelAc", level);
        Frames(2, 0.02f);
    }

    /// <summary>
    /// The finally block restores the console even when the action throws, which matters because
    /// some callers assert inside the action.
    /// </summary>
    static string Printed(Action action)
    {
        var output = new StringWriter();
        var before = Console.Out;
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(before); }
        return output.ToString();
    }

    /// <summary>
    /// Returns 1-based level numbers whose image holds the lock sprite, e.g. [2, 4, 5, …] when
    /// level 3 is open.
    /// </summary>
    static int[] Locked()
    {
        var menu = Find<LevelKilitSistemi>("menu");
        return Enumerable.Range(1, 28).Where(level => menu.Leveller[level - 1].sprite == menu.kilittexture).ToArray();
    }

    /// <summary>What a finish and a crash both do: the play canvas goes, the paper freezes, the boss stops.</summary>
    static void AssertPlayOver()
    {
        Assert.False(Find<Canvas>("rcccanvas").enabled);
        Assert.True(Find<Rigidbody>("paper").isKinematic);
        Assert.False(Find<Rigidbody>("paper").detectCollisions);
        Assert.False(Find("boss").activeSelf);
    }

    [Fact]
    public void MenuLocksEachLevelWhoseKeyIsNotOne()
    {
        // Only the value 1 counts as open: level3=1 leaves 3 out of the result, but level4=2 stays
        // locked. The menu is reloaded so its scripts read the new keys, giving 2 and then 4
        // through 28, which is 25 numbers.
        PlayerPrefs.SetInt("level3", 1);
        PlayerPrefs.SetInt("level4", 2);
        Application.LoadLevel("menu");
        Frames(2, 0.02f);

        Assert.Equal(new[] { 2 }.Concat(Enumerable.Range(4, 25)), Locked());
    }

    [Fact]
    public void OpenLevelLoadsAnUnlockedLevelOnly()
    {
        // level2 has no key yet, so the press only prints its message: no load starts and the load
        // canvas stays off.
        Assert.Contains("level açık değil", Printed(() => Open("level2")));
        Assert.Equal("menu", Application.loadedLevelName);
        Assert.False(Find<Canvas>("loadcanvas").enabled);

        // The key opens level28, but the build list ends at level27, so LoadLevel prints an error
        // and the menu stays.
        PlayerPrefs.SetInt("level28", 1);
        Open("level28");
        Assert.Equal("menu", Application.loadedLevelName);

        PlayerPrefs.SetInt("level2", 1);
        // There are no frames yet, so the canvas turns on at the press while the scene change
        // waits for the end of the next frame.
        Host.Press("LevelAc", "level2");
        Assert.True(Find<Canvas>("loadcanvas").enabled);
        Frames(2, 0.02f);
        Assert.Equal("level2", Application.loadedLevelName);
    }

    [Fact]
    public void EachStoreButtonOpensItsOwnStorePage()
    {
        // Each press runs with its output captured, and the press itself must find a script; five
        // distinct outputs mean no two buttons share a page.
        var pages = new[] { "OpenRealNightParking", "harvest", "oversize", "logdeliver", "grader" }
            .Select(button => Printed(() => Assert.True(Host.Press(button)))).ToArray();

        Assert.All(pages, page => Assert.StartsWith("OpenURL https://play.google.com/store/apps/details?id=", page));
        Assert.Equal(5, pages.Distinct().Count());
    }

    [Fact]
    public void ExitQuits()
    {
        Host.Press("exitt");
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void SwipeThrowsThePaper()
    {
        Open("level1");
        // Touches last one frame because Frame clears them, so each SetTouches is followed by
        // exactly one frame. This puts 0.2 s between the Began and Ended touches.
        Host.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(100, 100) });
        Host.Frame(0.1f);
        Host.SetTouches(new Touch { phase = TouchPhase.Ended, position = new Vector2(100, 400) });
        Host.Frame(0.2f);

        var force = Find<Rigidbody>("paper").force;
        Assert.Equal(0, force.x);
        // The last argument compares to one decimal place.
        Assert.Equal(450, force.y, 1);
        Assert.Equal(0, force.z);
    }

    [Fact]
    public void PaperOnTheGoalFinishesTheLevelAndUnlocksTheNext()
    {
        // level5 must have its key before Open will load it; the finish should then write 1 for
        // level6.
        PlayerPrefs.SetInt("level5", 1);
        Open("level5");
        Host.Enter(Find("paper"), Find("finish"));

        Assert.Equal(1, PlayerPrefs.GetInt("level6"));
        AssertPlayOver();
        Assert.False(Find("throwi").activeSelf);
        Assert.True(Find<Canvas>("finishcanvas").enabled);
    }

    [Fact]
    public void PaperOnTheObstacleCrashesAndRestartReloadsTheLevel()
    {
        Open("level1");
        Host.Enter(Find("paper"), Find("crash"));

        AssertPlayOver();
        Assert.True(Find<Canvas>("kazacanvas").enabled);
        Assert.False(Find<Canvas>("finishcanvas").enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("level2"));

        // The reload replaces every object, so the Finds below return new instances in their
        // starting state.
        Host.Press("RestartLevel");
        Frames(2, 0.02f);
        Assert.Equal("level1", Application.loadedLevelName);
        Assert.True(Find<Canvas>("rcccanvas").enabled);
        Assert.False(Find<Canvas>("kazacanvas").enabled);
        Assert.True(Find("boss").activeSelf);
    }

    [Fact]
    public void BackToMenuShowsTheNewUnlock()
    {
        Open("level1");
        Host.Enter(Find("paper"), Find("finish"));
        Host.Press("LoadMenu");
        Frames(2, 0.02f);

        Assert.Equal("menu", Application.loadedLevelName);
        // Finishing level1 opens level2, so 3 through 28 remain locked, which is 26 levels.
        Assert.Equal(Enumerable.Range(3, 26), Locked());
    }

    [Fact]
    public void BossCanvasBlinksUntilTheBossIsDeactivated()
    {
        Open("level1");
        var bosscanvas = Find<Canvas>("boss");
        // Index n holds the canvas state n tenths of a second after the level started. The checked
        // pairs sit on either side of 5, 8 and 13 seconds.
        var shown = new bool[132];
        for (int tenth = 1; tenth < shown.Length; tenth++)
        {
            Host.Frame(0.1f);
            shown[tenth] = bosscanvas.enabled;
        }
        Assert.Equal(new[] { false, true, true, false, false, true }, new[] { 49, 51, 79, 81, 129, 131 }.Select(tenth => shown[tenth]));

        // The crash deactivates the boss, and SetActive(false) drops its coroutines, so the canvas
        // keeps the state it had at 13.1 s.
        Host.Enter(Find("paper"), Find("crash"));
        Frames(50, 0.1f);
        Assert.True(bosscanvas.enabled);
    }

    [Fact]
    public void AColliderNotTaggedPaperChangesNothing()
    {
        Open("level1");
        // The stone passes every check in Host.Enter but keeps the default "Untagged" tag, so any
        // change below could only come from the trigger scripts themselves.
        var stone = new GameObject("stone");
        stone.AddComponent<Collider>();
        stone.AddComponent<Rigidbody>();
        Host.Enter(stone, Find("finish"));
        Host.Enter(stone, Find("crash"));

        Assert.True(Find<Canvas>("rcccanvas").enabled);
        Assert.False(Find<Canvas>("finishcanvas").enabled);
        Assert.False(Find<Canvas>("kazacanvas").enabled);
        Assert.True(Find("throwi").activeSelf);
        Assert.True(Find("boss").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("level2"));
    }
}
