/*
 * Plays levels 18 to 34 through the shared Host helpers. Each test builds a level's objects by
 * path, starts its Game component with Play, and drives it with clicks, drags, pointer presses and
 * simulated time. It then checks the dialog, the shown images and the countdown text. Builders
 * such as Level20, Level24 and Level25 rebuild a level from nothing on every call, so one test can
 * replay the level for its win and then its loss. Answer levels go through Answers, which takes
 * the level number, the winning path and then every option path.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Levels 18-34, each played to its win and its loss.</summary>
public class Levels2Tests : Host
{
    [Fact]
    public void Level18CWinsWhileTheCountdownRuns()
    {
        // Answers takes C as the one winning button among A, B and C. The setup below rebuilds
        // level 18 to look at its countdown on its own.
        Answers<Game18>(18, "Select/CBtn", "Select/ABtn", "Select/BBtn", "Select/CBtn");
        Level(18);
        Buttons("Select/ABtn", "Select/BBtn", "Select/CBtn");
        Play<Game18>();
        // After three seconds of simulated play with no click, the countdown text must read 18.
        Engine.Run(3);
        Assert.Equal("18", Time);
    }

    [Fact]
    public void Level19GlassesOnTheEyes()
    {
        Level(19);
        Add<Button>("GlassesCaseClose");
        Images(false, "GlassesCaseOpen", "People/HaveGlasses");
        Images(true, "People/NoGlasses");
        Box("People/Eyes", 300, 300).AddComponent<Eyes>();
        var glasses = Box("Glasses", 100, 100);
        glasses.AddComponent<Glasses>();
        Play<Game19>();
        // Opening the case swaps the closed-case button for the open-case image; the glasses are
        // dragged only after that.
        Click("GlassesCaseClose");
        Assert.True(Shown("GlassesCaseOpen") && !Shown("GlassesCaseClose"));
        // The drag starts 10 px right of the glasses' centre at (100,100) and ends 10 px right of
        // the eyes' centre at (300,300), so the glasses come to rest on the eyes.
        Engine.Drag(glasses, new Vector2(110, 100), new Vector2(310, 300));
        Won(1);
        Assert.True(Shown("People/HaveGlasses") && !Shown("People/NoGlasses"));
        // After the win the glasses object is no longer under the level at all, not merely hidden.
        Assert.Null(level.transform.Find("Glasses"));
    }

    /// <summary>
    /// Each entry in clock is one hour button clicked, in order, before Drink. For example, ("6",
    /// "9", "12") clicks Time6, Time9, Time12 and then Drink. Time6 and Drink start shown, the
    /// other hour buttons start hidden, and the night background is the one visible.
    /// </summary>
    void Level20(params string[] clock)
    {
        Level(20);
        Buttons("WorkBG/Time6", "WorkBG/Drink");
        foreach (var hour in new[] { "9", "12", "3" }) Add<Button>("WorkBG/Time" + hour, false);
        Images(true, "WorkBG/NightWorkBG");
        Images(false, "WorkBG/NightWorkBG2", "WorkBG/DayWorkBG", "WorkBG/DayWorkBG2");
        Play<Game20>();
        Click(clock.Select(h => "WorkBG/Time" + h).Append("WorkBG/Drink").ToArray());
    }

    [Fact]
    public void Level20DrinkAtThreeInDaylight()
    {
        // Three clicks move the clock past 12. The daytime background DayWorkBG2 is showing when
        // Drink is pressed, and Drink then hides and the level wins.
        Level20("6", "9", "12");
        Assert.True(Shown("WorkBG/DayWorkBG2") && !Shown("WorkBG/Drink"));
        Won(1);

        // A fourth click, on Time3, brings Time6 back with the second night background, and the
        // same drink loses.
        Level20("6", "9", "12", "3");
        Assert.True(Shown("WorkBG/Time6") && Shown("WorkBG/NightWorkBG2"));
        Lost(1);
    }

    void Level21()
    {
        Level(21);
        Add<Button>("Sound/SoundTowerOff");
        Images(false, "Sound/SoundTowerOn");
        // The slider starts hidden and appears only once the tower button has been clicked.
        Add<Slider>("Sound/SoundSlider", false);
        Play<Game21>();
    }

    [Fact]
    public void Level21SliderAtTheTopTurnsTheTowerOn()
    {
        Level21();
        Click("Sound/SoundTowerOff");
        Assert.True(Shown("Sound/SoundSlider"));
        var slider = Find(level, "Sound/SoundSlider").GetComponent<Slider>();
        // A value of 0.9 held for a whole second must not win. The win is checked only after the
        // value is set to 2.
        slider.value = 0.9f;
        Engine.Run(1);
        slider.value = 2;
        Won(1);
        Assert.True(Shown("Sound/SoundTowerOn") && !Shown("Sound/SoundTowerOff"));

        Level21();
        // With nothing touched, letting the countdown run out must lose.
        CountdownEnds();
        Lost(0.5f);
    }

    [Fact]
    public void Level22DraggingTheFigureOutWins()
    {
        // Two end points, one at the left edge (x 5) and one past the bottom (y 1201). Both must
        // count as dragging the figure out.
        foreach (var to in new[] { new Vector2(5, 600), new Vector2(300, 1201) })
        {
            Level(22);
            var figure = Add<Image>("PeopleHighEQ").gameObject;
            figure.AddComponent<HighEQ>();
            figure.transform.position = new Vector3(300, 600);
            Play<Game22>();
            // A short 20 by 10 px drag leaves the figure inside, and after two seconds no dialog
            // may be up.
            Engine.Drag(figure, new Vector2(300, 600), new Vector2(320, 610));
            Engine.Run(2);
            Assert.Equal("none", Scenes.Dialog(level));
            Engine.Drag(figure, new Vector2(320, 610), to);
            Won(1);
            Assert.False(figure.activeSelf);
        }
    }

    void Level24()
    {
        Level(24);
        Images(true, "MrYe/MrYeNormal", "StartBG");
        Images(false, "MrYe/MrYeGG");
        // MrYeAtk starts hidden and carries the MrYe component that takes the pointer presses.
        Add<Image>("MrYe/MrYeAtk", false).gameObject.AddComponent<MrYe>();
        // Ten enemies, each with its normal image shown and its attack and defeated images hidden.
        for (int i = 1; i <= 10; i++)
        {
            Images(true, $"Enemy/EPeople{i}/EPeople{i}Normal");
            Images(false, $"Enemy/EPeople{i}/EPeople{i}ATK", $"Enemy/EPeople{i}/EPeople{i}GG");
        }
        Add<Button>("StartBtn");
        Play<Game24>();
    }

    [Fact]
    public void Level24HoldingMrYeTenSecondsWins()
    {
        Level24();
        Click("StartBtn");
        // Start reveals Mr Ye attacking and enemy 7 attacking, and hides the start background.
        Assert.True(Shown("MrYe/MrYeAtk") && Shown("Enemy/EPeople7/EPeople7ATK") && !Shown("StartBG"));
        // One frame passes before the press, so the press lands on the now-active MrYeAtk.
        Engine.Frame();
        var ye = Find(level, "MrYe/MrYeAtk");
        Engine.PointerDown(ye);
        // After 9.5 seconds of holding, enemy 9 is down but enemy 10 is not. Another half second,
        // making ten in total, brings the win dialog on release.
        Engine.Run(9.5f);
        Assert.True(Shown("Enemy/EPeople9/EPeople9GG") && !Shown("Enemy/EPeople10/EPeople10GG"));
        Engine.Run(0.5f);
        Engine.PointerUp(ye);
        Assert.Equal("SucKuang", Scenes.Dialog(level));

        Level24();
        Click("StartBtn");
        Engine.Frame();
        ye = Find(level, "MrYe/MrYeAtk");
        Engine.PointerDown(ye);
        Engine.Run(5);
        // Letting go after 5 seconds shows Mr Ye defeated, hides the attacking figure and loses,
        // with enemy 6 still standing.
        Engine.PointerUp(ye);
        Assert.True(Shown("MrYe/MrYeGG") && !ye.activeSelf);
        Lost(1);
        Assert.False(Shown("Enemy/EPeople6/EPeople6GG"));

        Level24();
        CountdownEnds();
        Lost(0.5f);
    }

    void Level25()
    {
        Level(25);
        Images(true, "WolfAndPeople/WAndPNormal", "FirePlace/Fire_Off");
        Images(false, "WolfAndPeople/WAndPWAtk", "WolfAndPeople/WAndPPAtk", "FirePlace/Fire_ON");
        // The wolf is at (600,300), the fire at (300,300), the stone at (100,500) and the axe at
        // (100,100). Each drag below starts from where the axe was last dropped.
        Box("WolfAndPeople/Wolf", 600, 300).AddComponent<WolfAndPeople>();
        Box("FirePlace/Fire", 300, 300).AddComponent<Fire>();
        Box("Stone", 100, 500).AddComponent<Stone>();
        var axe = Box("Axe", 100, 100);
        axe.AddComponent<Image>();
        axe.AddComponent<Axe>();
        // The burning-axe image carries its own new sprite, so a later Assert.Same can tell
        // whether the axe took it over.
        Add<Image>("Axe/AxeFire", false).sprite = new Sprite();
        Play<Game25>();
    }

    [Fact]
    public void Level25BurningAxeOntoTheWolf()
    {
        Level25();
        var axe = Find(level, "Axe");
        // A cold axe dropped on the wolf must not trigger the player's attack.
        Engine.Drag(axe, new Vector2(100, 100), new Vector2(600, 300));
        Engine.Frame();
        Assert.False(Shown("WolfAndPeople/WAndPPAtk"));
        // The stone on the fire lights it, and the stone is removed from the level.
        Engine.Drag(Find(level, "Stone"), new Vector2(100, 500), new Vector2(300, 300));
        Engine.Frame();
        Assert.True(Shown("FirePlace/Fire_ON") && !Shown("FirePlace/Fire_Off"));
        Assert.Null(level.transform.Find("Stone"));
        Engine.Drag(axe, new Vector2(600, 300), new Vector2(300, 300));
        Engine.Frame();
        // After one pass over the lit fire, the axe shows the very sprite of AxeFire.
        Assert.Same(Find(level, "Axe/AxeFire").GetComponent<Image>().sprite, axe.GetComponent<Image>().sprite);
        // Only the burning axe on the wolf wins; the axe is then deactivated.
        Engine.Drag(axe, new Vector2(300, 300), new Vector2(600, 300));
        Won(1);
        Assert.True(Shown("WolfAndPeople/WAndPPAtk") && !axe.activeSelf);

        Level25();
        CountdownEnds();
        Lost(1);
        // The loss by countdown shows the wolf attacking in place of the normal picture.
        Assert.True(Shown("WolfAndPeople/WAndPWAtk") && !Shown("WolfAndPeople/WAndPNormal"));
    }

    [Fact]
    public void Level26RiddleAnswerOrCountdown()
    {
        Level(26);
        Add<Button>("BG/Title2");
        Play<Game26>();
        // Clicking the title is the answer: the title hides and the level wins.
        Click("BG/Title2");
        Assert.False(Shown("BG/Title2"));
        Won(1);

        Level(26);
        Add<Button>("BG/Title2");
        Play<Game26>();
        CountdownEnds();
        Lost(0.5f);

        // The right answer with under a second left: the countdown reaching 0 in the win delay loses nothing.
        Level(26);
        Add<Button>("BG/Title2");
        Play<Game26>();
        while (Time != "1") Engine.Frame();
        Engine.Run(0.3f);
        Click("BG/Title2");
        Won(1);
        Engine.Run(1);
        Assert.False(Shown("TanKuang/DefKuang"));
    }

    /// <summary>A find-the-bugs level: the bugs under FindBG, their flags where the level looks, three hearts.</summary>
    void Bugs(int id, int bugs)
    {
        Level(id);
        Add<Button>("FindBG");
        for (int i = 1; i <= bugs; i++)
        {
            Add<Button>("FindBG/BUG" + i);
            // Level 27 nests each flag under its own bug as FindBG/BUGi/Flagi; any other id puts
            // it under Dragoni/Flagi.
            Images(false, (id == 27 ? "FindBG/BUG" : "Dragon") + i + "/Flag" + i);
        }
        // Three hearts, each with its On image shown and its Off image hidden.
        for (int i = 1; i <= 3; i++)
        {
            Images(true, $"BloodBG/Blood{i}/Blood{i}On");
            Images(false, $"BloodBG/Blood{i}/Blood{i}Off");
        }
    }

    [Fact]
    public void Level27FourBugsOrThreeMisses()
    {
        Bugs(27, 4);
        Play<Game27>();
        // A second click on BUG1 does not count again, so three distinct finds leave no dialog up.
        // The success clip is the one on the level's audio source.
        Click("FindBG/BUG1", "FindBG/BUG1", "FindBG/BUG2", "FindBG/BUG3");
        Engine.Frame();
        Assert.Equal("none", Scenes.Dialog(level));
        Assert.Equal("sucmusic", level.GetComponent<AudioSource>().clip.name);
        Click("FindBG/BUG4");
        Won();
        // The fourth distinct bug wins, and its flag is shown.
        Assert.True(Shown("FindBG/BUG4/Flag4"));

        Bugs(27, 4);
        Play<Game27>();
        // The two clicks land on the background, not on a bug. After two misses the second heart
        // shows Off, the third is still On, and the miss clip is playing.
        Click("FindBG", "FindBG");
        Assert.True(Shown("BloodBG/Blood2/Blood2Off") && Shown("BloodBG/Blood3/Blood3On"));
        Assert.Equal("wrgmusic", level.GetComponent<AudioSource>().clip.name);
        Click("FindBG");
        Lost(1);
    }

    /// <summary>
    /// Eleven icon paths: SW1 to SW9, then Music, then Wang.
    /// </summary>
    static readonly string[] Icons = Enumerable.Range(1, 9).Select(i => "Softwares/SW" + i).Append("Softwares/Music").Append("Softwares/Wang").ToArray();

    void Level28()
    {
        Level(28);
        Buttons(Icons);
        // The button revealed on Wang starts hidden and gets its own Image.
        Add<Button>("Softwares/Wang/WangMusic", false).gameObject.AddComponent<Image>();
        Box("Softwares/Wang", 300, 300).AddComponent<WangMusic>();
        Box("Softwares/Music", 100, 100).AddComponent<Music>();
        Play<Game28>();
    }

    [Fact]
    public void Level28MusicOnWangRevealsTheWinner()
    {
        // Clicking any of the eleven icons loses, Music and Wang included; only the drag below
        // wins.
        foreach (var icon in Icons)
        {
            Level28();
            Click(icon);
            Lost();
        }
        Level28();
        // Music is dragged from its centre (100,100) onto Wang's centre (300,300).
        Engine.Drag(Find(level, "Softwares/Music"), new Vector2(100, 100), new Vector2(300, 300));
        Engine.Frame();
        Assert.True(Shown("Softwares/Wang/WangMusic"));
        Click("Softwares/Wang/WangMusic");
        Won();
    }

    [Fact]
    public void Level29TapInTheRightStage()
    {
        // Tapping in RightStage wins and in ATK loses. In Idle nothing may happen for two seconds.
        foreach (var (state, win) in new[] { ("RightStage", true), ("ATK", false), ("Idle", false) })
        {
            Level(29);
            var animator = Add<Animator>("NowBG");
            Add<Button>("NowBG/BGbtn");
            Images(false, "RightImage");
            Play<Game29>();
            // The animator is set to the state under test after Play, and one frame passes before
            // the tap.
            animator.Play(state);
            Engine.Frame();
            Click("NowBG/BGbtn");
            if (state == "Idle")
            {
                Engine.Run(2);
                Assert.Equal("none", Scenes.Dialog(level));
                continue;
            }
            // A counted tap freezes the animator at speed 0, whether it wins or loses.
            Assert.Equal(0, animator.speed);
            if (win) Won(1);
            else Lost();
            // RightImage shows only on a win.
            Assert.Equal(win, Shown("RightImage"));
        }
    }

    /// <summary>
    /// 1999 is the one winning button out of five.
    /// </summary>
    [Fact]
    public void Level30Is1999() => Answers<Game30>(30, "Select/1999", "Select/1997", "Select/1998", "Select/1999", "Select/qianxi");

    [Fact]
    public void Level31CardOnThePerson()
    {
        Level(31);
        Box("Card", 100, 100).AddComponent<Card31>();
        Box("Man/People", 300, 300).AddComponent<People31>();
        Images(false, "Man/People_Alive");
        Play<Game31>();
        // The card, dragged from its centre onto the person's centre, wins. The person image swaps
        // for the alive one, and the card is removed.
        Engine.Drag(Find(level, "Card"), new Vector2(100, 100), new Vector2(300, 300));
        Won(1);
        Assert.True(Shown("Man/People_Alive") && !Shown("Man/People"));
        Assert.Null(level.transform.Find("Card"));

        // This run adds no pieces at all; only the countdown running out is played, and it must
        // lose.
        Level(31);
        Play<Game31>();
        CountdownEnds();
        Lost(0.5f);
    }

    void Level32()
    {
        Level(32, "9");
        Images(true, "Zhilang/NorMal", "Blood/Alive");
        Images(false, "Zhilang/PrepareATK", "Zhilang/ATK1", "Zhilang/ATK2", "Zhilang/PlayerBlock", "Zhilang/GG", "Blood/Die");
        // The attack button starts hidden; only Block is there at first.
        Add<Button>("Btn/BlockBtn");
        Add<Button>("Btn/ATKBtn", false);
        Play<Game32>();
    }

    [Fact]
    public void Level32BlockTheWindUpThenAttack()
    {
        Level32();
        while (!Shown("Zhilang/PrepareATK")) Engine.Frame();
        // The wind-up image must appear while the countdown text reads 3 to 6 inclusive.
        Assert.InRange(int.Parse(Time), 3, 6);
        // Blocking the wind-up and then attacking shows the enemy defeated and wins.
        Click("Btn/BlockBtn", "Btn/ATKBtn");
        Assert.True(Shown("Blood/Die") && Shown("Zhilang/GG"));
        Won(0.5f);

        Level32();
        Engine.Run(1.5f);
        // Blocking 1.5 seconds in, before any wind-up, shows ATK1. A second block half a second
        // later loses.
        Click("Btn/BlockBtn");
        Assert.True(Shown("Zhilang/ATK1"));
        Engine.Run(0.5f);
        Click("Btn/BlockBtn");
        Lost(0.5f);
        // A second block is no second loss: the dialog the player moved on to stays.
        Click("TanKuang/DefKuang/GuangAndTiShi");
        Engine.Run(1);
        Assert.Equal("DefKuang2", Scenes.Dialog(level));

        Level32();
        while (!Shown("Zhilang/PrepareATK")) Engine.Frame();
        var windUp = int.Parse(Time);
        while (int.Parse(Time) > windUp - 2) Engine.Frame();
        Assert.False(Shown("Zhilang/ATK2"));
        Lost(0.5f);
        Assert.True(Shown("Zhilang/ATK2"));
    }

    /// <summary>
    /// D is the answer among A to D.
    /// </summary>
    [Fact]
    public void Level33IsD() => Answers<Game33>(33, "Select/D", "Select/A", "Select/B", "Select/C", "Select/D");

    [Fact]
    public void Level34TeamIntoTheBase()
    {
        // With null as the answer, none of the three buttons wins. The level is then rebuilt, and
        // the win comes from dragging the team into the base.
        Answers<Game34>(34, null, "Select/A", "Select/B", "Select/C");
        Level(34);
        Buttons("Select/A", "Select/B", "Select/C");
        Box("YourTeam", 100, 100).AddComponent<YourTeam34>();
        Box("JiDi", 300, 300).AddComponent<JiDi34>();
        Play<Game34>();
        // The team box is dragged from its centre (100,100) onto the base's centre (300,300).
        Engine.Drag(Find(level, "YourTeam"), new Vector2(100, 100), new Vector2(300, 300));
        Won();
    }
}
