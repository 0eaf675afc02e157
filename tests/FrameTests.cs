/*
 * Checks the frame every level shares: the self-hiding intro, the countdown and the menus that
 * pause it, and the win and loss dialogs with their sounds and scene loads. It also covers the
 * save that keeps the highest level reached and the sound switch. Levels are built through Host's
 * Level plus one Frame and driven through GameManager._instance or by clicking named nodes. Time
 * advances with Engine.Run, so Run(n) is n×10 frames of 0.1 s.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The level frame, saved progress and the sound switch.</summary>
public class FrameTests : Host
{
    /// <summary>
    /// The level root's AudioSource, read to see which clip the frame played last.
    /// </summary>
    AudioSource Music => level.GetComponent<AudioSource>();

    /// <summary>
    /// The Frame right after building sends Awake and then Start to the new behaviours, so a test
    /// acts on a level that has already set itself up.
    /// </summary>
    void Build(int id)
    {
        Level(id, "0");
        Engine.Frame();
    }

    [Fact]
    public void IntroHidesAfterOneSecond()
    {
        Build(5);
        // Eight frames in, the intro still shows. Two more bring the clock to a full second and
        // hide it.
        Engine.Run(0.8f);
        Assert.True(Shown(level, "Begin"));
        Engine.Run(0.2f);
        Assert.False(Shown(level, "Begin"));
    }

    [Fact]
    public void CountdownStopsAtZeroAndPausesWhileEitherMenuIsOpen()
    {
        Build(5);
        // While MenuKuang1 or MenuKuang2 is open, three seconds pass with no change to the
        // reading. The last Run(10) ends on 0 rather than going below it.
        GameManager._instance.GetTime(10);
        Assert.Equal("10", Time);
        Engine.Run(2);
        Assert.Equal("7", Time);
        Click(level, "Menu");
        Assert.Equal("MenuKuang1", Scenes.Dialog(level));
        Engine.Run(3);
        Assert.Equal("7", Time);
        Click(level, "TanKuang/MenuKuang1/Close");
        Engine.Run(1);
        Assert.Equal("none", Scenes.Dialog(level));
        Assert.Equal("5", Time);
        Click(level, "Menu");
        Click(level, "TanKuang/MenuKuang1/GuangAndTiShi");
        Assert.Equal("MenuKuang2", Scenes.Dialog(level));
        Engine.Run(3);
        Assert.Equal("5", Time);
        Click(level, "TanKuang/MenuKuang2/Close");
        Engine.Run(10);
        Assert.Equal("none", Scenes.Dialog(level));
        Assert.Equal("0", Time);
    }

    [Fact]
    public void WinStopsTheCountdownAndNextSavesOnlyTheHighestLevel()
    {
        Save(3);
        Build(3);
        GameManager._instance.GetTime(10);
        Engine.Run(1);
        // After the win, three more seconds pass and the reading stays at 8.
        GameManager._instance.GetSuc();
        Engine.Run(3);
        Assert.Equal("8", Time);
        Assert.Equal("SucKuang", Scenes.Dialog(level));
        Assert.Equal("sucmusic", Music.clip.name);
        Assert.True(Music.isPlaying);
        // With the save at 3, winning level 3 loads Game4 and raises the save to 4. Winning level
        // 2 afterwards loads Game3 but leaves the save at 4.
        Click(level, "TanKuang/SucKuang/NextBtn");
        Engine.Frame();
        Assert.Equal("Game4", SceneManager.GetActiveScene().name);
        Assert.Equal(4, SaveAndLoad.GetData()._lvlength);

        Build(2);
        GameManager._instance.GetSuc();
        Click(level, "TanKuang/SucKuang/NextBtn");
        Engine.Frame();
        Assert.Equal("Game3", SceneManager.GetActiveScene().name);
        Assert.Equal(4, SaveAndLoad.GetData()._lvlength);
    }

    [Fact]
    public void LossShowsItsDialogsAndReseatReloadsTheLevel()
    {
        Build(7);
        GameManager._instance.GetDef();
        Assert.Equal("DefKuang", Scenes.Dialog(level));
        Assert.Equal("defmusic", Music.clip.name);
        // Reseat reloads the same level, either from DefKuang directly or, in level 8, from
        // DefKuang2 reached through GuangAndTiShi.
        Click(level, "TanKuang/DefKuang/Reseat");
        Engine.Frame();
        Assert.Equal("Game7", SceneManager.GetActiveScene().name);

        Build(8);
        GameManager._instance.GetDef();
        Click(level, "TanKuang/DefKuang/GuangAndTiShi");
        Assert.Equal("DefKuang2", Scenes.Dialog(level));
        Click(level, "TanKuang/DefKuang2/Reseat");
        Engine.Frame();
        Assert.Equal("Game8", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MenuGoSelectLoadsSelectAndSoundsPlayTheirClips()
    {
        Build(5);
        GameManager._instance.PlayWrgMusic();
        Assert.Equal("wrgmusic", Music.clip.name);
        GameManager._instance.PlayRightMusic();
        Assert.Equal("sucmusic", Music.clip.name);
        Click(level, "Menu");
        Click(level, "TanKuang/MenuKuang1/GoSelect");
        Engine.Frame();
        Assert.Equal("Select", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SaveStartsAtLevelOneAndIsReadBack()
    {
        Assert.Equal(1, SaveAndLoad.GetData()._lvlength);
        Assert.True(File.Exists(SaveAndLoad.datapath));
        // The 7 is written, then the cached _MySaveData is cleared, so the value must come back
        // through MySaveData after the write.
        SaveAndLoad._MySaveData._lvlength = 7;
        SaveAndLoad.WriteData();
        SaveAndLoad._MySaveData = null;
        Assert.Equal(7, SaveAndLoad.MySaveData._lvlength);
        Assert.False(SaveAndLoad.MySaveData.islev10);
    }

    [Fact]
    public void Level10MarkRaisesOnlyNine()
    {
        // From 9 the level-10 mark raises the save to 10. From 15 it keeps 15 and only sets
        // islev10.
        Save(9);
        SaveAndLoad.Writelvl10();
        Assert.Equal((10, true), (SaveAndLoad.GetData()._lvlength, SaveAndLoad._MySaveData.islev10));
        Save(15);
        SaveAndLoad.Writelvl10();
        Assert.Equal((15, true), (SaveAndLoad.GetData()._lvlength, SaveAndLoad._MySaveData.islev10));
    }

    [Fact]
    public void SoundSwitchStopsAndPlays()
    {
        // Built by hand rather than through Level: a playing AudioSource, with SoundOn shown and
        // SoundOff hidden. The Frame lets SoundControl run Awake and Start before the clicks.
        var root = new GameObject("Canvas");
        var sound = Scenes.Add<AudioSource>(root, "Sound");
        sound.Play();
        Scenes.Add<Button>(root, "Sound/SoundOn");
        Scenes.Add<Button>(root, "Sound/SoundOff", false);
        root.AddComponent<SoundControl>();
        Engine.Frame();
        Click(root, "Sound/SoundOn");
        Assert.False(sound.isPlaying);
        Assert.True(Shown(root, "Sound/SoundOff") && !Shown(root, "Sound/SoundOn"));
        Click(root, "Sound/SoundOff");
        Assert.True(sound.isPlaying);
        Assert.True(Shown(root, "Sound/SoundOn") && !Shown(root, "Sound/SoundOff"));
    }
}
