/*
 * Plays the game's opening without a player by driving the engine by hand. Every sceneLoaded event
 * is answered by building that scene's root object and keeping it in a static field. The script
 * then clicks named nodes, advances frames and prints what the player would see. Engine.Frame is
 * what completes a pending scene load, so a Frame follows each step that changes scenes before
 * `scene` is read.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The game's opening as a player sees it: the start screen, the level select, level 1 played to
/// its win, and the next level loading. The host part builds each scene when it loads.
/// </summary>
public static class Program
{
    /// <summary>
    /// Root of the last loaded scene, set by the sceneLoaded handler. Names other than Start,
    /// Select and Game1 leave it null.
    /// </summary>
    static GameObject scene;

    public static void Main()
    {
        SceneManager.sceneLoaded += (loaded, mode) =>
        {
            Console.WriteLine("Scene: " + loaded.name);
            scene = loaded.name == "Start" ? Scenes.Start()
                : loaded.name == "Select" ? Scenes.Select()
                : loaded.name == "Game1" ? Scenes.Game1()
                : null;
        };
        SceneManager.LoadScene("Start");
        Engine.Frame();
        Console.WriteLine("  Start screen: StartBtn. Click StartBtn");
        Engine.Click(scene.transform.Find("StartBtn").gameObject);
        Engine.Frame();
        Engine.Frame();
        Console.WriteLine("  Unlocked levels, page one: " + string.Join(" ", Scenes.Labels(scene, "Table1")));
        Console.WriteLine("  Unlocked levels, page two: " + string.Join(" ", Scenes.Labels(scene, "Table2")));
        Console.WriteLine("  Click level 1");
        Engine.Click(scene.transform.Find("SelectLevel/Viewport/Content/Table1").GetChild(0).gameObject);
        Engine.Frame();
        // The Game1 root is kept here because `scene` becomes null when NextBtn loads a level the
        // handler does not build.
        var level = scene;
        // With the default 0.1 s step this is ten frames.
        Engine.Run(1);
        Console.WriteLine("  Intro hidden: " + !level.transform.Find("Begin").gameObject.activeSelf);
        // Stands for dragging the curtain's content 320 units left. The Frame after it gives the
        // level's behaviours an Update in which to react.
        level.transform.Find("MuBu/Viewport/Content").localPosition = new Vector2(-320, 0);
        Engine.Frame();
        Console.WriteLine("  Curtain dragged open: " + !level.transform.Find("MuBu").gameObject.activeSelf);
        Console.WriteLine("  Click Clown, then MirrorNormal");
        Engine.Click(level.transform.Find("Clown").gameObject);
        Engine.Click(level.transform.Find("MirrorNormal").gameObject);
        Engine.Run(0.5f);
        Console.WriteLine("  Dialog: " + Scenes.Dialog(level) + " (level won). Click NextBtn");
        Engine.Click(level.transform.Find("TanKuang/SucKuang/NextBtn").gameObject);
        Engine.Frame();
        Console.WriteLine("Next scene loading: " + SceneManager.GetActiveScene().name);
    }
}
