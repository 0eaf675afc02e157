using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty engine and its own save file.</summary>
public abstract class Host : IDisposable
{
    protected Host()
    {
        Engine.Reset();
        SaveAndLoad.datapath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bin");
        SaveAndLoad._MySaveData = null;
    }

    public void Dispose() => File.Delete(SaveAndLoad.datapath);

    protected static GameObject Find(GameObject root, string path) => root.transform.Find(path).gameObject;

    protected static bool Shown(GameObject root, string path) => Find(root, path).activeSelf;

    protected static void Click(GameObject root, string path) => Engine.Click(Find(root, path));

    protected GameObject level;

    /// <summary>A fresh engine holding the level frame for this level; the time text is the countdown's.</summary>
    protected void Level(int id, string time = "21")
    {
        Engine.Reset();
        level = Scenes.Level(id, time);
    }

    protected T Add<T>(string path, bool active = true) where T : Component, new() => Scenes.Add<T>(level, path, active);

    protected void Buttons(params string[] paths)
    {
        foreach (var path in paths) Add<Button>(path);
    }

    protected void Images(bool active, params string[] paths)
    {
        foreach (var path in paths) Add<Image>(path, active);
    }

    /// <summary>A 50 by 50 contact box at (x, y).</summary>
    protected GameObject Box(string path, float x, float y)
    {
        var go = Scenes.Node(level, path);
        go.AddComponent<BoxCollider2D>().size = new Vector2(50, 50);
        go.transform.position = new Vector3(x, y);
        return go;
    }

    protected void Play<T>() where T : MonoBehaviour, new()
    {
        level.AddComponent<T>();
        Engine.Frame();
    }

    protected void Click(params string[] paths)
    {
        foreach (var path in paths) Click(level, path);
    }

    protected bool Shown(string path) => Shown(level, path);

    /// <summary>Each answer button in a fresh level: the right one wins at once, the others lose.</summary>
    protected void Answers<T>(int id, string right, params string[] all) where T : MonoBehaviour, new()
    {
        foreach (var answer in all)
        {
            Level(id);
            Buttons(all);
            Play<T>();
            Click(answer);
            if (answer == right) Won();
            else Lost();
        }
    }

    /// <summary>Photo levels: the last pick before Confirm is judged; no pick loses.</summary>
    protected void LastPick<T>(int id, string[] photos, string right, string wrong) where T : MonoBehaviour, new()
    {
        foreach (var (picks, win) in new[] { (new[] { right }, true), (new[] { right, wrong }, false), (new string[0], false) })
        {
            Level(id);
            Buttons(photos.Append("ConfirmBtn").ToArray());
            Play<T>();
            Click(picks.Append("ConfirmBtn").ToArray());
            if (win) Won();
            else Lost();
        }
    }

    protected string Time => Find(level, "TimeKuang/Time").GetComponent<Text>().text;

    /// <summary>Frames until the countdown shows 0; the seconds that took.</summary>
    protected float CountdownEnds()
    {
        var frames = 0;
        for (; Time != "0"; frames++) Engine.Frame();
        return frames / 10f;
    }

    /// <summary>The win dialog shows after that many seconds, and not before.</summary>
    protected void Won(float after = 0) => Outcome("SucKuang", after);

    protected void Lost(float after = 0) => Outcome("DefKuang", after);

    void Outcome(string dialog, float after)
    {
        if (after > 0)
        {
            Engine.Run(after - 0.1f);
            Assert.Equal("none", Scenes.Dialog(level));
            Engine.Run(0.1f);
        }
        else Engine.Frame();
        Assert.Equal(dialog, Scenes.Dialog(level));
    }

    protected static void Save(int levels, bool lvl10 = false)
    {
        SaveAndLoad._MySaveData = new SaveData { _lvlength = levels, islev10 = lvl10 };
        SaveAndLoad.WriteData();
    }
}
