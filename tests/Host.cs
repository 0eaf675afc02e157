using System;
using System.IO;
using UnityEngine;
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

    protected static void Save(int levels, bool lvl10 = false)
    {
        SaveAndLoad._MySaveData = new SaveData { _lvlength = levels, islev10 = lvl10 };
        SaveAndLoad.WriteData();
    }
}
