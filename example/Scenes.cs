using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds the objects a scene would hold, with the engine's own calls. Scenes and
/// prefabs are engine data, so they are made here rather than shipped with the game.
/// </summary>
public static class Scenes
{
    static readonly string[] Dialogs = { "MenuKuang1", "MenuKuang2", "SucKuang", "DefKuang", "DefKuang2" };

    /// <summary>The object at path under root, made (with its parents) where missing.</summary>
    public static GameObject Node(GameObject root, string path, bool active = true)
    {
        var node = root;
        foreach (var name in path.Split('/'))
        {
            var child = node.transform.Find(name)?.gameObject;
            if (child == null)
            {
                child = new GameObject(name);
                child.transform.SetParent(node.transform);
            }
            node = child;
        }
        node.SetActive(active);
        return node;
    }

    public static T Add<T>(GameObject root, string path, bool active = true) where T : Component, new() =>
        Node(root, path, active).AddComponent<T>();

    public static GameObject Start()
    {
        var root = new GameObject("Canvas");
        Add<Button>(root, "StartBtn");
        root.AddComponent<GameControl>();
        return root;
    }

    /// <summary>The level-select scene, and its button prefab as the asset "Prefabs/SelectPrefab".</summary>
    public static GameObject Select()
    {
        var prefab = new GameObject("SelectPrefab");
        prefab.AddComponent<Button>();
        Add<Text>(prefab, "Text");
        prefab.AddComponent<SelectBtn>().selectprefabs = prefab;
        Resources.Add("Prefabs/SelectPrefab", prefab);

        var root = new GameObject("Canvas");
        Add<ScrollRect>(root, "SelectLevel");
        Node(root, "SelectLevel/Viewport/Content/Table1");
        Node(root, "SelectLevel/Viewport/Content/Table2");
        foreach (var flag in new[] { "Flag1On", "Flag1Off", "Flag2On", "Flag2Off" }) Add<Image>(root, "SelectFlag/" + flag);
        Add<Button>(root, "BackBtn");
        root.AddComponent<SelectControl>();
        return root;
    }

    /// <summary>The labels of the level buttons on one page of the select screen.</summary>
    public static string[] Labels(GameObject select, string table)
    {
        var page = select.transform.Find("SelectLevel/Viewport/Content/" + table);
        return Enumerable.Range(0, page.childCount).Select(i => page.GetChild(i).GetComponentInChildren<Text>().text).ToArray();
    }

    /// <summary>
    /// The level frame GameManager looks up, on the root that also takes the level script; the
    /// dialogs start hidden.
    /// </summary>
    public static GameObject Level(int id, string time = "0")
    {
        var root = new GameObject("Game" + id);
        Add<Text>(root, "ID").text = id.ToString();
        Add<Image>(root, "Begin");
        Add<Button>(root, "Menu");
        foreach (var button in new[] { "MenuKuang1/Close", "MenuKuang1/GoSelect", "MenuKuang1/GuangAndTiShi", "MenuKuang2/Close",
                     "SucKuang/NextBtn", "DefKuang/GuangAndTiShi", "DefKuang/Reseat", "DefKuang2/Reseat" })
            Add<Button>(root, "TanKuang/" + button);
        foreach (var dialog in Dialogs) Node(root, "TanKuang/" + dialog, false);
        Add<Text>(root, "TimeKuang/Time").text = time;
        root.AddComponent<AudioSource>();
        root.AddComponent<GameManager>();
        return root;
    }

    /// <summary>The dialog the level frame shows, or "none".</summary>
    public static string Dialog(GameObject level) =>
        Dialogs.FirstOrDefault(d => level.transform.Find("TanKuang/" + d).gameObject.activeSelf) ?? "none";

    public static GameObject Game1()
    {
        var root = Level(1);
        Node(root, "MuBu/Viewport/Content");
        Add<Button>(root, "Clown");
        Add<Button>(root, "MirrorNormal");
        Add<Button>(root, "MirrorClown", false);
        Add<Image>(root, "PeopleNormal");
        Add<Image>(root, "PeopleClown", false);
        Add<Image>(root, "PeopleMirror", false);
        root.AddComponent<Game1>();
        return root;
    }
}
