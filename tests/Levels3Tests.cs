/*
 * Plays levels 35 to 50 on the same Host helpers. Each test builds the level's objects by path and
 * starts its Game component, then drives it with clicks, toggle clicks, drags, tilt set through
 * Input.acceleration, and stepped frames. It checks the dialog, the images, the texts and the
 * active scene. Most tests walk a table of inputs and expected outcomes and call Level again on
 * every pass, so each case starts from a freshly built level.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Levels 35-50, each played to its win and its loss.</summary>
public class Levels3Tests : Host
{
    [Fact]
    public void Level35ConfirmWithABEF()
    {
        foreach (var (on, win) in new[] { ("ABCEF", true), ("ABE", false) })
        {
            Level(35);
            foreach (var c in "ABCDEF") Add<Toggle>("Select/" + c);
            Add<Button>("ConfirmBtn");
            Play<Game35>();
            // Each letter in on becomes one toggle click before Confirm. For example, ABE clicks
            // Select/A, Select/B and Select/E, then ConfirmBtn.
            Click(on.Select(c => "Select/" + c).Append("ConfirmBtn").ToArray());
            if (win) Won();
            else Lost();
        }
    }

    void Level36()
    {
        Level(36);
        Add<Button>("FindBG");
        for (int i = 1; i <= 5; i++)
        {
            Add<Button>("FindBG/BUG" + i);
            // Unlike level 27, the flags here sit under Dragoni/Flagi and not under the bug
            // buttons.
            Images(false, $"Dragon{i}/Flag{i}");
        }
        for (int i = 1; i <= 3; i++)
        {
            Images(true, $"BloodBG/Blood{i}/Blood{i}On");
            Images(false, $"BloodBG/Blood{i}/Blood{i}Off");
        }
        Play<Game36>();
    }

    [Fact]
    public void Level36FiveBugsOrThreeMisses()
    {
        Level36();
        // A repeated BUG1, four distinct bugs and two misses together still leave no dialog up.
        Click("FindBG/BUG1", "FindBG/BUG1", "FindBG/BUG2", "FindBG/BUG3", "FindBG/BUG4", "FindBG", "FindBG");
        Engine.Frame();
        Assert.Equal("none", Scenes.Dialog(level));
        Click("FindBG/BUG5");
        Won();
        Assert.True(Shown("Dragon5/Flag5"));

        Level36();
        Click("FindBG", "FindBG", "FindBG");
        // The third miss shows the third heart Off and loses.
        Assert.True(Shown("BloodBG/Blood3/Blood3Off"));
        Lost();
    }

    static readonly string[] Level37Photos = { "gandi", "qinshihuang", "beitiaoshizong", "kaiselin", "bide", "xiaoduo", "salading", "weiduoliya", "bolikeli" };

    [Fact]
    public void Level37TheWiredPhotoWins() =>
        LastPick<Game37>(37, Level37Photos.Select(p => "Photos/people_" + p).ToArray(), "Photos/people_weiduoliya", "Photos/people_gandi");

    [Fact]
    public void AnswerLevelsWinOnlyOnTheirAnswer()
    {
        // Each call gives the level, its answer, and every option path built from the letters.
        // Level 43, for example, has seven options, A to G.
        Answers<Game38>(38, "Select/D", "ABCDEF".Select(c => "Select/" + c).ToArray());
        Answers<Game41>(41, "Select/C", "ABCD".Select(c => "Select/" + c).ToArray());
        Answers<Game43>(43, "Select/C", "ABCDEFG".Select(c => "Select/" + c).ToArray());
        Answers<Game49>(49, "Select/D", "ABCD".Select(c => "Select/" + c).ToArray());
    }

    [Fact]
    public void Level39BasketsCountedAtTheEnd()
    {
        // Each row is (pieces for You, pieces for Robot, win). The rows show a win when Robot has
        // at least as many as You: 1 to 2 and 2 to 2 win, 2 to 1 loses.
        foreach (var (you, robot, win) in new[] { (1, 2, true), (2, 2, true), (2, 1, false) })
        {
            Level(39, "10");
            Box("You", 200, 200).AddComponent<Lanzi>();
            Box("Robot", 600, 200).AddComponent<Lanzi>();
            Add<Text>("You/Number").text = "0";
            Add<Text>("Robot/Number").text = "0";
            // You plus Robot pieces, laid out at y 800 with x = 100 × index, clear of both
            // baskets.
            var pieces = Enumerable.Range(0, you + robot).Select(i => Box("Piece" + i, 100 * i, 800)).ToList();
            Play<Game39>();
            foreach (var (piece, i) in pieces.Select((p, i) => (p, i)))
            {
                // Moved after Play, one frame apiece. The first you pieces go onto You at
                // (200,200) and the rest onto Robot at (600,200). For example, (2,1) sends pieces
                // 0 and 1 to You and piece 2 to Robot.
                piece.transform.position = new Vector3(i < you ? 200 : 600, 200);
                Engine.Frame();
            }
            // Each basket's Number text must show its count before the countdown is run out.
            Assert.Equal((you.ToString(), robot.ToString()), (Find(level, "You/Number").GetComponent<Text>().text, Find(level, "Robot/Number").GetComponent<Text>().text));
            // The outcome comes only when the countdown ends, which must take between 8.5 and 9.5
            // seconds here.
            Assert.InRange(CountdownEnds(), 8.5f, 9.5f);
            if (win) Won();
            else Lost();
        }
    }

    /// <summary>
    /// Each entry in raises is a click on Btn/5 or Btn/10, with a frame after each, starting from a
    /// level text of 1.
    /// </summary>
    void Level40(params string[] raises)
    {
        Level(40);
        Add<Button>("PeopleAndWolf/Normal");
        Images(false, "PeopleAndWolf/WolfWin", "PeopleAndWolf/PeopleWin");
        Buttons("Btn/5", "Btn/10");
        Add<Text>("People/Lv").text = "1";
        Play<Game40>();
        foreach (var raise in raises)
        {
            Click("Btn/" + raise);
            Engine.Frame();
        }
    }

    [Fact]
    public void Level40FightAtLevel71()
    {
        Level40(Enumerable.Repeat("10", 8).ToArray());
        // Eight clicks on Btn/10 must read 71. Clicking the figure then shows the people winning.
        Assert.Equal("71", Find(level, "People/Lv").GetComponent<Text>().text);
        Click("PeopleAndWolf/Normal");
        Assert.True(Shown("PeopleAndWolf/PeopleWin"));
        Won(1);

        Level40("10", "5");
        // 10 then 5 reads 16, and that fight loses: the wolf-win image replaces the normal one.
        Assert.Equal("16", Find(level, "People/Lv").GetComponent<Text>().text);
        Click("PeopleAndWolf/Normal");
        Assert.True(Shown("PeopleAndWolf/WolfWin") && !Shown("PeopleAndWolf/Normal"));
        Lost(1);
    }

    [Fact]
    public void Level42ShakeThenToBeContinued()
    {
        Level(42);
        var tobec = Add<Image>("ToBeC", false).gameObject;
        tobec.AddComponent<TobeC42>();
        // ToBeC starts hidden at (100,100) with a 50 by 50 collider.
        tobec.AddComponent<BoxCollider2D>().size = new Vector2(50, 50);
        tobec.transform.position = new Vector3(100, 100);
        Box("Cartoon", 300, 300).AddComponent<Cartoon42>();
        Images(false, "Cartoon/Cartoon_TobeContinued");
        Play<Game42>();
        // A tilt of length about 1.8 (1.5, 1, 0) leaves the piece hidden. A tilt of length 2.5
        // straight along z shows it.
        Input.acceleration = new Vector3(1.5f, 1, 0);
        Engine.Frame();
        Assert.False(tobec.activeSelf);
        Input.acceleration = new Vector3(0, 0, 2.5f);
        Engine.Frame();
        Assert.True(tobec.activeSelf);
        // Dragging the revealed piece onto the cartoon wins and shows the to-be-continued image.
        Engine.Drag(tobec, new Vector2(100, 100), new Vector2(300, 300));
        Won(1);
        Assert.True(Shown("Cartoon/Cartoon_TobeContinued"));
    }

    void Level44()
    {
        Level(44);
        Buttons("Drug", "Flower");
        Images(false, "RBlood/FBlood");
        Play<Game44>();
    }

    [Fact]
    public void Level44WaitingWins()
    {
        // Either item clicked loses; only waiting wins.
        foreach (var wrong in new[] { "Drug", "Flower" })
        {
            Level44();
            Click(wrong);
            Lost();
        }
        Level44();
        while (Time != "10") Engine.Frame();
        Won(1);
        Assert.True(Shown("RBlood/FBlood"));
    }

    [Fact]
    public void Level46ShakeRevealsE()
    {
        // Iterating the string gives chars, hence the comparison with 'E' below.
        foreach (var answer in "ABCDE")
        {
            Level(46);
            Buttons("ABCD".Select(c => "Select/" + c).ToArray());
            // E starts hidden, and a tilt of 2.5 along x reveals it before any answer is clicked.
            Add<Button>("Select/E", false);
            Play<Game46>();
            Input.acceleration = new Vector3(2.5f, 0, 0);
            Engine.Frame();
            Assert.True(Shown("Select/E"));
            Click("Select/" + answer);
            if (answer == 'E') Won();
            else Lost();
        }
    }

    [Fact]
    public void Level47ThreeQuestionsInTurn()
    {
        // Each step is the question digit and the answer letter, for example "2B". Only 1A, 2B, 3B
        // wins. Any other letter loses at the step where it is given.
        foreach (var (answers, win) in new[] { ("1A 2B 3B", true), ("1B", false), ("1C", false), ("1A 2A", false), ("1A 2C", false), ("1A 2B 3A", false), ("1A 2B 3C", false) })
        {
            Level(47);
            Images(true, "Select1");
            Images(false, "Select2", "Select3");
            foreach (var q in "123")
                foreach (var a in "ABC") Add<Button>($"Select{q}/{a}");
            Play<Game47>();
            foreach (var step in answers.Split(' '))
            {
                // Before each click, that question's panel must be the one shown.
                Assert.True(Shown("Select" + step[0]));
                Click($"Select{step[0]}/{step[1]}");
            }
            if (win) Won();
            else Lost();
        }
    }

    [Fact]
    public void Level48TheConversation()
    {
        foreach (var (answers, face, win) in new[] { ("AE", "Smile", true), ("B", "Anger", false), ("AC", "Normal", false), ("AD", "Cry", false) })
        {
            Level(48);
            Images(true, "Select");
            // Each face image gets its own new sprite, so Assert.Same can tell which face Select
            // ended on.
            foreach (var f in new[] { "Normal", "Anger", "Cry", "Smile" }) Add<Image>("Select/" + f).sprite = new Sprite();
            var text = Add<Text>("Select/Text");
            Buttons("Select/A", "Select/B");
            // C, D and E start hidden. After A, the test requires C and E shown and A and B
            // hidden, and the text must change with the second answer.
            foreach (var c in "CDE") Add<Button>("Select/" + c, false);
            Play<Game48>();
            Click("Select/" + answers[0]);
            if (answers[0] == 'A')
            {
                Assert.True(Shown("Select/C") && Shown("Select/E") && !Shown("Select/A") && !Shown("Select/B"));
                Assert.NotEqual("", text.text);
                var first = text.text;
                Click("Select/" + answers[1]);
                Assert.NotEqual(first, text.text);
            }
            // Select's own sprite must be the very sprite of the expected face: Smile for AE,
            // Anger for B, Normal for AC, Cry for AD.
            Assert.Same(Find(level, "Select/" + face).GetComponent<Image>().sprite, Find(level, "Select").GetComponent<Image>().sprite);
            if (win) Won(1);
            else Lost(1);
        }
    }

    [Fact]
    public void Level50FinalButtonGoesToSelect()
    {
        foreach (var answer in "ABCD")
        {
            Level(50);
            // The final button is built inside the success dialog, so it can be clicked once D has
            // won.
            Buttons("ABCD".Select(c => "Select/" + c).Append("TanKuang/SucKuang/FinalBtn").ToArray());
            Play<Game50>();
            Click("Select/" + answer);
            if (answer != 'D')
            {
                Lost();
                continue;
            }
            Won();
            Click("TanKuang/SucKuang/FinalBtn");
            // One frame after the click, the active scene must be Select.
            Engine.Frame();
            Assert.Equal("Select", SceneManager.GetActiveScene().name);
        }
    }
}
