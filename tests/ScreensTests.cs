/*
 * Drives the start and level-select screens through an engine frame loop, checking scene switches,
 * page layout, snapping and button tint. Each test builds a scene through Scenes, runs a frame so
 * its setup takes effect, then simulates pointer input and runs another frame before asserting.
 * Save is always called before the select scene is built, since the number of level buttons
 * follows its argument.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScreensTests : Host
{
    [Fact]
    public void StartButtonLoadsSelect()
    {
        var start = Scenes.Start();
        Engine.Frame();
        Click(start, "StartBtn");
        Engine.Frame();
        Assert.Equal("Select", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SelectPutsLevelsOnTwoPagesAndSnaps()
    {
        // With 35 levels the first table holds 30 buttons and the second the remaining 5, so
        // paging and the page flags are enabled.
        Save(35);
        var select = Scenes.Select();
        Engine.Frame();
        Assert.Equal(Enumerable.Range(1, 30).Select(i => i.ToString()), Scenes.Labels(select, "Table1"));
        Assert.Equal(new[] { "31", "32", "33", "34", "35" }, Scenes.Labels(select, "Table2"));
        Assert.True(Shown(select, "SelectFlag"));
        Assert.True(Find(select, "SelectLevel").GetComponent<ScrollRect>().horizontal);

        var content = select.transform.Find("SelectLevel/Viewport/Content");
        // A drop at -400 snaps to the second page at -720, while -299 falls back to the first page
        // at 0, so the switch point lies between those offsets.
        content.localPosition = new Vector2(-400, 0);
        Engine.PointerUp(content.gameObject);
        Engine.Frame();
        Assert.Equal(-720, content.localPosition.x);
        Assert.True(Shown(select, "SelectFlag/Flag2On") && Shown(select, "SelectFlag/Flag1Off"));
        Assert.False(Shown(select, "SelectFlag/Flag1On") || Shown(select, "SelectFlag/Flag2Off"));
        content.localPosition = new Vector2(-299, 0);
        Engine.PointerUp(content.gameObject);
        Engine.Frame();
        Assert.Equal(0, content.localPosition.x);
        Assert.True(Shown(select, "SelectFlag/Flag1On") && Shown(select, "SelectFlag/Flag2Off"));
        Assert.False(Shown(select, "SelectFlag/Flag2On") || Shown(select, "SelectFlag/Flag1Off"));
        // Releasing exactly on a page position leaves it unchanged.
        content.localPosition = new Vector2(-720, 0);
        Engine.PointerUp(content.gameObject);
        Engine.Frame();
        Assert.Equal(-720, content.localPosition.x);

        Click(select, "BackBtn");
        Engine.Frame();
        Assert.Equal("Start", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SelectShowsOneButtonWithoutPagingFromAFreshSave()
    {
        // A zero save still shows level 1; with one page, the flags and horizontal scrolling stay
        // off.
        Save(0);
        var select = Scenes.Select();
        Engine.Frame();
        Assert.Equal(new[] { "1" }, Scenes.Labels(select, "Table1"));
        Assert.Empty(Scenes.Labels(select, "Table2"));
        Assert.False(Shown(select, "SelectFlag"));
        Assert.False(Find(select, "SelectLevel").GetComponent<ScrollRect>().horizontal);
    }

    [Fact]
    public void LevelButtonTintsWhilePressedAndLoadsItsLevel()
    {
        Save(3);
        var select = Scenes.Select();
        Engine.Frame();
        Engine.Frame();
        // The third child of the first table is level 3, so clicking it should load Game3.
        var button = select.transform.Find("SelectLevel/Viewport/Content/Table1").GetChild(2).gameObject;
        var label = button.GetComponentInChildren<Text>();
        Engine.PointerDown(button);
        // The tint is read with no frame in between, so it must change during the pointer event
        // itself.
        Color32 pressed = label.color;
        Assert.Equal((223, 140, 63), (pressed.r, pressed.g, pressed.b));
        Engine.PointerUp(button);
        Color32 released = label.color;
        Assert.Equal((255, 255, 255), (released.r, released.g, released.b));
        Engine.Click(button);
        Engine.Frame();
        Assert.Equal("Game3", SceneManager.GetActiveScene().name);
    }
}
