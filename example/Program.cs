// Plays the Unity player's part for the scripts in src/, over the stand-in engine in stubs/UnityEngine:
// it builds the scenes, loads the menu, runs frames, and turns typed lines into taps, swipes and hits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Every Host.Frame advances time by this fixed step; Run turns seconds into a count of these
// frames.
const float FrameTime = 1f / 60;

Scenes.Install();
// This only marks the scene pending; nothing is built until a frame ends in Run.
Application.LoadLevel("menu");
Run(2 * FrameTime);
Show();
string line;
// The loop stops at end of input or once a script calls Application.Quit.
while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Words that do not parse become NaN, and NaN >= 0 is false, so the swipe and wait guards
    // reject them and the line falls through to "unknown".
    var numbers = words.Skip(1).Select(word => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : float.NaN).ToArray();
    switch (words.FirstOrDefault())
    {
        // Expects a method name and an optional string argument, e.g. "click LevelAc level2".
        case "click" when words.Length is 2 or 3:
            if (!Host.Press(words[1], words.ElementAtOrDefault(2))) Console.WriteLine("no button calls " + words[1]);
            break;
        // Expects x0 y0 x1 y1 seconds. Frame clears the touches after each frame, so the Began
        // touch is seen by one frame only and the Ended touch by the first frame after the switch.
        case "swipe" when numbers.Length == 5 && numbers.All(n => n >= 0):
            Host.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(numbers[0], numbers[1]) });
            Run(numbers[4]);
            Host.SetTouches(new Touch { phase = TouchPhase.Ended, position = new Vector2(numbers[2], numbers[3]) });
            break;
        // The paper enters the named object's trigger. Host.Enter still does nothing unless both
        // objects are active and have colliders and the paper's body detects collisions.
        case "hit" when words.Length == 2 && Find("paper") != null && Find(words[1]) != null:
            Host.Enter(Find("paper"), Find(words[1]));
            break;
        case "wait" when numbers.Length == 1 && numbers[0] >= 0:
            Run(numbers[0]);
            break;
        default:
            Console.WriteLine("unknown: " + line);
            // Continue skips the frames and the Show below, so a rejected line does not advance
            // time.
            continue;
    }
    // Two frames: one that finishes a scene load, one that starts the new scene's scripts.
    Run(2 * FrameTime);
    Show();
}

// At least one frame, then as many as the seconds take.
static void Run(float seconds)
{
    // Rounds to the nearest whole frame, e.g. 0.05 s is 3 frames and 0.5 s is 30. Max keeps 0 s at
    // one frame.
    for (int i = 0, frames = Math.Max(1, (int)Math.Round(seconds / FrameTime)); i < frames; i++) Host.Frame(FrameTime);
}

// Returns null when the loaded scene has no such object; each load replaces the object list.
static GameObject Find(string name) => Host.Objects.FirstOrDefault(gameObject => gameObject.name == name);

static void Show()
{
    // AddComponent copies the object's name onto the component, so these are object names.
    var canvases = Host.Objects.Where(gameObject => gameObject.activeSelf).Select(gameObject => gameObject.GetComponent<Canvas>())
        .Where(canvas => canvas != null && canvas.enabled).Select(canvas => canvas.name);
    var screen = "scene " + Application.loadedLevelName + " | canvases: " + string.Join(" ", canvases);
    // Present only in the menu scene. Level numbers are 1-based, and an image counts as locked
    // when it holds the kilittexture sprite itself.
    var menu = Find("menu")?.GetComponent<LevelKilitSistemi>();
    if (menu != null)
        screen += " | locked: " + string.Join(" ", Enumerable.Range(1, menu.Leveller.Length).Where(level => menu.Leveller[level - 1].sprite == menu.kilittexture));
    var paper = Find("paper")?.GetComponent<Rigidbody>();
    // Invariant formatting with 0.# gives at most one decimal, e.g. 450 prints as 450 and 12.34 as
    // 12.3.
    if (paper != null) screen += FormattableString.Invariant($" | paper force ({paper.force.x:0.#}, {paper.force.y:0.#}, {paper.force.z:0.#})");
    Console.WriteLine(screen);
}

/// <summary>The game's scenes, built as the scene files would wire them; the art is blank Sprites.</summary>
public static class Scenes
{
    /// <summary>
    /// Index 0 is menu and indexes 1–27 are level1–level27, so loading "level28" only prints an
    /// error.
    /// </summary>
    public static void Install() =>
        Host.SetScenes(new[] { "menu" }.Concat(Enumerable.Range(1, 27).Select(level => "level" + level)).ToArray(), Build);

    static void Build(string scene)
    {
        if (scene == "menu")
        {
            // All 28 images start with one shared sprite distinct from kilittexture, so any image
            // later shown as locked was changed by a script.
            var menu = new GameObject("menu").AddComponent<LevelKilitSistemi>();
            var open = new Sprite();
            menu.kilittexture = new Sprite();
            menu.Leveller = Enumerable.Range(1, 28).Select(level => new GameObject("level" + level).AddComponent<Image>()).ToArray();
            foreach (var image in menu.Leveller) image.sprite = open;
            menu.loadcanvas = NewCanvas("loadcanvas");
            return;
        }
        // Every level scene gets the same objects: a paper tagged "paper", plus finish and crash
        // triggers that share the play canvas, the paper's body and the boss.
        var paper = new GameObject("paper") { tag = "paper" };
        paper.AddComponent<Collider>();
        var body = paper.AddComponent<Rigidbody>();
        paper.AddComponent<SwipeScript>();
        var throwi = new GameObject("throwi");
        var rcccanvas = NewCanvas("rcccanvas");
        var boss = new GameObject("boss");
        // The boss's own Canvas is the one enableboss drives.
        boss.AddComponent<enableboss>().bosscanvas = boss.AddComponent<Canvas>();

        var finishObject = new GameObject("finish");
        finishObject.AddComponent<Collider>();
        var finish = finishObject.AddComponent<LevelFinish>();
        finish.rcccanvas = rcccanvas;
        finish.finishcanvas = NewCanvas("finishcanvas");
        finish.rb = body;
        finish.throwi = throwi;
        finish.bossenabler = boss;

        var crashObject = new GameObject("crash");
        crashObject.AddComponent<Collider>();
        var crash = crashObject.AddComponent<RagdollController>();
        crash.rcccanvas = rcccanvas;
        crash.kazacanvas = NewCanvas("kazacanvas");
        crash.Body = body;
        crash.bossenabler = boss;
    }

    static Canvas NewCanvas(string name) => new GameObject(name).AddComponent<Canvas>();
}
