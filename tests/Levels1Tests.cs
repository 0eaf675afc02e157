/*
 * Plays levels 1 to 17 through Host's helpers. Except for level 1, which Scenes.Game1 builds
 * whole, each level gets only the nodes its script touches, named by path, and then Play attaches
 * the level's GameN behaviour. A test then clicks, drags or waits and ends with Won or Lost. Most
 * tests build the level again to take a losing path too. The points given to Box are the same ones
 * later used for moves and drags.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Levels 1-17, each played to its win and its loss.</summary>
public class Levels1Tests : Host
{
    [Fact]
    public void Level1CurtainThenClownAndMirror()
    {
        // Level 1 starts from Engine.Reset and the full Game1 scene instead of Host's Level.
        Engine.Reset();
        level = Scenes.Game1();
        Engine.Frame();
        // Moving the curtain's content to x = -320 stands for dragging it open. MuBu is hidden
        // after the next Frame.
        Scenes.Node(level, "MuBu/Viewport/Content").transform.localPosition = new Vector2(-320, 0);
        Engine.Frame();
        Assert.False(Shown("MuBu"));
        // Order matters here. MirrorNormal alone changes nothing for a second and raises no
        // dialog. Clown and then MirrorNormal swaps the people images and wins after 0.5 s.
        Click("MirrorNormal");
        Engine.Run(1);
        Assert.False(Shown("PeopleMirror"));
        Assert.Equal("none", Scenes.Dialog(level));
        Click("Clown", "MirrorNormal");
        Assert.True(Shown("PeopleMirror") && Shown("MirrorClown") && !Shown("PeopleNormal"));
        Won(0.5f);
    }

    void Level2()
    {
        Level(2);
        Add<Text>("C4/Password");
        Images(false, "Bomb");
        Buttons(Enumerable.Range(0, 10).Select(i => "NumbBtn/" + i).Append("NumbBtn/Delete").Append("NumbBtn/Resert").ToArray());
        Play<Game2>();
    }

    [Fact]
    public void Level2KeypadCodeAndBomb()
    {
        Level2();
        var password = Find(level, "C4/Password").GetComponent<Text>();
        // Eight presses leave seven characters because the trailing 9 is not added. Resert then
        // Delete on the empty field leaves it empty, and entering the seven digits again wins.
        Click("NumbBtn/7", "NumbBtn/3", "NumbBtn/5", "NumbBtn/5", "NumbBtn/6", "NumbBtn/0", "NumbBtn/8", "NumbBtn/9");
        Assert.Equal("7355608", password.text);
        Click("NumbBtn/Delete");
        Assert.Equal("735560", password.text);
        Click("NumbBtn/Resert", "NumbBtn/Delete");
        Assert.Equal("", password.text);
        Click("NumbBtn/7", "NumbBtn/3", "NumbBtn/5", "NumbBtn/5", "NumbBtn/6", "NumbBtn/0", "NumbBtn/8");
        Won();

        Level2();
        // Left alone, CountdownEnds must report between 20.8 and 21.2. The bomb stays hidden until
        // then and shows after Lost(0.5f).
        Assert.InRange(CountdownEnds(), 20.8f, 21.2f);
        Assert.False(Shown("Bomb"));
        Lost(0.5f);
        Assert.True(Shown("Bomb"));
    }

    void Level3()
    {
        Level(3);
        Add<Animator>("People");
        Add<Button>("Pineapple");
        // Only the first pineapple shows at the start, and the bar begins full at size 1.
        Add<Button>("Pineapple2", false);
        Add<Button>("Pineapple3", false);
        Add<Scrollbar>("tiao").size = 1;
        Play<Game3>();
    }

    [Fact]
    public void Level3EatingEmptiesTheBar()
    {
        Level3();
        var taps = 0;
        // Taps whichever pineapple is shown, with one Frame after each, until a dialog appears.
        // The cap of 30 ends the loop if none ever does.
        while (Scenes.Dialog(level) == "none" && taps < 30)
        {
            Click(new[] { "Pineapple", "Pineapple2", "Pineapple3" }.First(p => Shown(p)));
            taps++;
            Engine.Frame();
            // Tap 9 has swapped in the second pineapple and tap 19 the third. The win comes on tap
            // 25 or 26, with People's Animator in Eat.
            if (taps == 9) Assert.True(Shown("Pineapple2") && !Shown("Pineapple"));
            if (taps == 19) Assert.True(Shown("Pineapple3") && !Shown("Pineapple2"));
        }
        Assert.InRange(taps, 25, 26);
        Assert.True(Find(level, "People").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Eat"));
        Won();

        Level3();
        CountdownEnds();
        Lost(0.5f);
    }

    void Level4()
    {
        Level(4);
        Images(true, "BGLighting", "PeopleWardrobe");
        Images(false, "PeopleComputer", "Qiezi");
        Buttons("Light", "WardrobeClose", "Computer");
        Add<Button>("WardrobeOpen", false);
        Play<Game4>();
    }

    [Fact]
    public void Level4LightAndComputerOrWardrobe()
    {
        Level4();
        // Light then Computer wins. WardrobeClose opens the wardrobe onto Qiezi and loses after a
        // second.
        Click("Light", "Computer");
        Won();

        Level4();
        Click("WardrobeClose");
        Assert.True(Shown("Qiezi") && Shown("WardrobeOpen"));
        Lost(1);
    }

    [Fact]
    public void Level5HairTakesTheColourOfTheItem()
    {
        // Each item from A to D is set on the Hair box's point rather than dragged. The hair shows
        // that item's colour each time, and only D with Yellow wins.
        foreach (var (item, colour, win) in new[] { ("D", "Yellow", true), ("A", "Red", false), ("B", "Green", false), ("C", "Blue", false) })
        {
            Level(5);
            Images(false, "Select/Red", "Select/Green", "Select/Blue", "Select/Yellow");
            Box("Select/Hair", 300, 300).AddComponent<Hair>();
            var piece = Box("Select/" + item, 100, 100);
            Play<Game5>();
            piece.transform.position = new Vector3(300, 300);
            if (win) Won(0.5f);
            else Lost(0.5f);
            Assert.True(Shown("Select/" + colour));
        }
    }

    [Fact]
    public void Level6LosesWhenTheCountdownEnds()
    {
        // Level 6 is tested only for its loss, with the countdown running out between 20.8 and
        // 21.2.
        Level(6);
        Play<Game6>();
        Assert.InRange(CountdownEnds(), 20.8f, 21.2f);
        Lost();
    }

    void Level7()
    {
        Level(7);
        Buttons("Cat", "BookShelf/Book", "MHQNormal");
        Images(true, "Fire");
        Images(false, "Cat/Book", "MHQOpen");
        Play<Game7>();
    }

    [Fact]
    public void Level7BookSavesTheCatExtinguisherDoesNot()
    {
        // BookShelf/Book then Cat puts the book on the cat and the fire out. MHQNormal then Cat
        // shows MHQOpen and loses.
        Level7();
        Click("BookShelf/Book", "Cat");
        Assert.True(Shown("Cat/Book") && !Shown("Fire"));
        Won(1);

        Level7();
        Click("MHQNormal", "Cat");
        Assert.True(Shown("MHQOpen"));
        Lost(1);
    }

    void Level8()
    {
        Level(8);
        Buttons("Select/ZMKJ", "Select/DDS", "Select/WXDY", "Select/YBTJBQ");
        Add<Button>("Select/WXDYQ", false);
        Box("Select/WXDY", 100, 100).AddComponent<WXDY>();
        Box("Select/YBTJBQ", 300, 100).AddComponent<YBTJBQ>();
        Play<Game8>();
    }

    [Fact]
    public void Level8OnlyTheRevealedAnswerWins()
    {
        // Clicking any of the four answers as they first stand loses, WXDY included.
        foreach (var answer in new[] { "ZMKJ", "DDS", "WXDY", "YBTJBQ" })
        {
            Level8();
            Click("Select/" + answer);
            Lost();
        }
        Level8();
        // Dragging the WXDY box from its point onto YBTJBQ's point, then one Frame, hides YBTJBQ
        // and shows WXDYQ. Only that revealed answer wins.
        Engine.Drag(Find(level, "Select/WXDY"), new Vector2(100, 100), new Vector2(300, 100));
        Engine.Frame();
        Assert.True(Shown("Select/WXDYQ") && !Shown("Select/YBTJBQ"));
        Click("Select/WXDYQ");
        Won();
    }

    /// <summary>
    /// T is only known to be a MonoBehaviour, so GetSuc or GetDef has to be found by reflection.
    /// Every type is built under level 9, and only its report to the frame, SucKuang or DefKuang,
    /// is checked.
    /// </summary>
    void Shell<T>(bool win) where T : MonoBehaviour, new()
    {
        Level(9);
        Play<T>();
        typeof(T).GetMethod(win ? "GetSuc" : "GetDef").Invoke(level.GetComponent<T>(), null);
        Assert.Equal(win ? "SucKuang" : "DefKuang", Scenes.Dialog(level));
    }

    [Fact]
    public void ShellLevelsReportToTheFrame()
    {
        foreach (var win in new[] { true, false })
        {
            Shell<Game9>(win);
            Shell<Game14>(win);
            Shell<Game23>(win);
            Shell<Game45>(win);
        }
    }

    [Fact]
    public void Level10WinsOnTheSecondVisit()
    {
        // With the save at 9, a first visit raises it to 10 and sets islev10, with no dialog
        // within 2 s. Building level 10 again and adding Game10 wins within a second.
        Save(9);
        Level(10);
        Play<Game10>();
        Engine.Run(2);
        Assert.Equal("none", Scenes.Dialog(level));
        Assert.Equal((10, true), (SaveAndLoad.GetData()._lvlength, SaveAndLoad._MySaveData.islev10));
        Level(10);
        level.AddComponent<Game10>();
        Won(1);
    }

    void Level11()
    {
        Level(11);
        Buttons("FLYY/Wind", "FLYY/Ghost", "FLYY/Moon", "FLYY/Shadow", "Head/ATKBtn", "Head/ESkillBtn");
        Add<Button>("Head/SkillBtn", false);
        Images(true, "PeopleHPATK/HP100", "PeopleHPATK/ATK10", "Monster/HP100");
        Images(false, "PeopleHPATK/HP0", "PeopleHPATK/HP9999", "PeopleHPATK/ATK9999", "Monster/HP0", "Monster/HP9999");
        Add<Text>("Words");
        Play<Game11>();
    }

    [Fact]
    public void Level11BlessingsUnlockTheWinningSkill()
    {
        Level11();
        var words = Find(level, "Words").GetComponent<Text>();
        // ToList runs the clicks now, in this order, and keeps each blessing's words. Left lazy,
        // no button would be clicked before the Frame and the checks.
        var said = new[] { "Wind", "Ghost", "Moon" }.Select(b => { Click("FLYY/" + b); return words.text; }).ToList();
        Engine.Frame();
        Assert.False(Shown("Head/SkillBtn"));
        Click("FLYY/Shadow");
        said.Add(words.text);
        // Each of the four blessings shows its own non-empty line.
        Assert.Equal(4, said.Distinct().Count(t => t != ""));
        // The skill appears only after the fourth blessing and a Frame, with attack and HP at 9999
        // and ESkillBtn hidden. A plain attack instead leaves the monster at 9999 and the player
        // at 0.
        Engine.Frame();
        Assert.True(Shown("Head/SkillBtn") && Shown("PeopleHPATK/ATK9999") && Shown("PeopleHPATK/HP9999") && !Shown("Head/ESkillBtn"));
        Click("Head/SkillBtn");
        Assert.True(Shown("Monster/HP0"));
        Won(1);

        Level11();
        Click("Head/ATKBtn");
        Assert.True(Shown("Monster/HP9999") && Shown("PeopleHPATK/HP0"));
        Lost(1);
    }

    void Level12()
    {
        Level(12);
        Buttons("ActionBtn/Dodge", "ActionBtn/JAtk", "ActionBtn/Block", "ActionBtn/ChangeAtk");
        Add<Button>("ActionBtn/QAtk", false);
        Images(true, "RedAndBlue/Normal");
        Images(false, "RedAndBlue/RdodBatk", "RedAndBlue/RjatkBdod", "RedAndBlue/RblkBatk", "RedAndBlue/Rqatk", "GameOver");
        Play<Game12>();
    }

    [Fact]
    public void Level12OnlyTheQuickAttackWins()
    {
        // Dodge, JAtk and Block each show their own picture with GameOver and lose. ChangeAtk
        // swaps JAtk for QAtk, the only winning move.
        foreach (var (action, picture) in new[] { ("Dodge", "RdodBatk"), ("JAtk", "RjatkBdod"), ("Block", "RblkBatk") })
        {
            Level12();
            Click("ActionBtn/" + action);
            Assert.True(Shown("RedAndBlue/" + picture) && Shown("GameOver"));
            Lost(1);
        }
        Level12();
        Click("ActionBtn/ChangeAtk");
        Assert.True(Shown("ActionBtn/QAtk") && !Shown("ActionBtn/JAtk"));
        Click("ActionBtn/QAtk");
        Won(1);
    }

    static readonly string[] Level13Photos = { "gutai", "zhongzitai", "kaqituolitai", "qitai", "yetai", "yejingtai", "bose",
        "denglizitai", "feiminingjutai", "chaodaotai", "chaoliutai", "chaolizitai" };

    [Fact]
    public void Level13TheLastPickIsJudged() =>
        LastPick<Game13>(13, Level13Photos.Select(p => "Photos/" + p).ToArray(), "Photos/kaqituolitai", "Photos/gutai");

    [Fact]
    public void Level15ArrowOpensTheKnapsackAndTheCountdownLoses()
    {
        Level(15);
        Add<Button>("Arrow");
        Images(false, "Knapsack");
        Play<Game15>();
        // The arrow opens the knapsack and hides itself. Level 15 is tested only for its countdown
        // loss.
        Click("Arrow");
        Assert.True(Shown("Knapsack") && !Shown("Arrow"));
        CountdownEnds();
        Lost();
    }

    [Fact]
    public void Level16DraggingTheFaceOutWins()
    {
        // The face is dragged from (300, 600) far to the left and far upward, and both drags win
        // and hide it.
        foreach (var to in new[] { new Vector2(10, 600), new Vector2(300, 1000) })
        {
            Level(16);
            Add<Image>("Face/NoHappy").gameObject.AddComponent<NoHappy>().transform.position = new Vector3(300, 600);
            Play<Game16>();
            Engine.Drag(Find(level, "Face/NoHappy"), new Vector2(300, 600), to);
            Won(1);
            Assert.False(Shown("Face/NoHappy"));
        }
        Level(16);
        // With no NoHappy on the face, waiting out the countdown loses.
        Add<Image>("Face/NoHappy").transform.position = new Vector3(300, 600);
        Play<Game16>();
        CountdownEnds();
        Lost();
    }

    [Fact]
    public void Level17PhotosToggleAndTreesTwoToSixWin()
    {
        foreach (var (on, win) in new[] { (new[] { 2, 3, 4, 5, 6 }, true), (new[] { 1, 2, 3, 4, 5 }, false) })
        {
            Level(17);
            for (int i = 1; i <= 6; i++)
            {
                Add<Toggle>("Photos/tree" + i);
                // Each tree's three images get separate sprites, so Assert.Same can tell which one
                // Background took.
                foreach (var part in new[] { "Background", "IsSelect", "NoSelect" }) Add<Image>($"Photos/tree{i}/{part}").sprite = new Sprite();
            }
            Add<Button>("ConfirmBtn");
            Play<Game17>();
            var tree1 = Find(level, "Photos/tree1").transform;
            // Two clicks switch tree1 on and back off, so it is unselected before the listed trees
            // are switched on and ConfirmBtn is pressed.
            Click("Photos/tree1");
            Assert.Same(tree1.Find("IsSelect").GetComponent<Image>().sprite, tree1.Find("Background").GetComponent<Image>().sprite);
            Click("Photos/tree1");
            Assert.Same(tree1.Find("NoSelect").GetComponent<Image>().sprite, tree1.Find("Background").GetComponent<Image>().sprite);
            Click(on.Select(i => "Photos/tree" + i).Append("ConfirmBtn").ToArray());
            // Trees 2 to 6 win, while trees 1 to 5 lose.
            if (win) Won();
            else Lost();
        }
    }
}
