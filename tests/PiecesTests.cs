/*
 * Checks drag pieces and contact targets on a bare level 9. Drop drags one piece onto a named box
 * and checks where it rests, whether it was removed and which dialog shows. Hit starts Game9 and
 * then places a named box at the same position as a target component. A reflection pass also
 * mouse-drags every type in the game's assembly that implements IBeginDragHandler.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>Drag pieces and contact targets beyond those the level tests play.</summary>
public class PiecesTests : Host
{
    void Drop<T>(string target, bool vanishes, bool wins = false) where T : MonoBehaviour, new()
    {
        Level(9);
        var piece = Box("Piece", 100, 100);
        piece.AddComponent<T>();
        Box(target, 300, 300);
        Engine.Frame();
        // The drag keeps the grab offset of 10 and −10, so the piece's centre ends on the target's
        // centre at (300,300).
        Engine.Drag(piece, new Vector2(110, 90), new Vector2(310, 290));
        Assert.Equal((300f, 300f), (piece.transform.position.x, piece.transform.position.y));
        Engine.Frame();
        // The piece's removal and the dialog are read one frame after the drop.
        Assert.Equal(vanishes, level.transform.Find("Piece") == null);
        Assert.Equal(wins ? "SucKuang" : "none", Scenes.Dialog(level));
    }

    [Fact]
    public void DragPiecesFollowThePointerAndVanishOnTheirTargets()
    {
        // Any is a target with no special name. Face1, Water and Yellow vanish only on PeopleOn,
        // FaceON and Normal. Potato vanishes and wins. Quan, Softwares and Stone31 stay.
        Drop<Colar>("Any", true);
        Drop<Money>("Any", true);
        Drop<Sun>("Any", true);
        Drop<Things>("Any", true);
        Drop<Wa>("Any", true);
        Drop<Yidiandian>("Any", true);
        Drop<Face1>("PeopleOn", true);
        Drop<Face1>("Any", false);
        Drop<Water>("FaceON", true);
        Drop<Water>("Any", false);
        Drop<Yellow>("Normal", true);
        Drop<Yellow>("Any", false);
        Drop<Potato>("Any", true, true);
        Drop<Quan>("Any", false);
        Drop<Softwares>("Any", false);
        Drop<Stone31>("Any", false);

        // A mouse drag has no touch: every piece takes its grab offset from the drag's own pointer.
        foreach (var type in typeof(Yellow).Assembly.GetTypes().Where(typeof(IBeginDragHandler).IsAssignableFrom))
        {
            Level(9);
            var piece = Box("Piece", 100, 100);
            // The component type is known only at run time, so the generic AddComponent is invoked
            // through reflection.
            typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(piece, null);
            Engine.Drag(piece, new Vector2(110, 90), new Vector2(210, 190), mouse: true);
            // From (110,90) to (210,190) the piece must end at (200,200), the grab offset kept.
            Assert.Equal((200f, 200f), (piece.transform.position.x, piece.transform.position.y));
        }
    }

    /// <summary>A piece named hitter lands on a target holding T; the images at the paths start hidden.</summary>
    void Hit<T>(string hitter, params string[] hidden) where T : MonoBehaviour, new()
    {
        Level(9);
        Box("Spot/Target", 300, 300).AddComponent<T>();
        Images(false, hidden);
        Play<Game9>();
        // The hitter is created after Play, directly at the target's position (300,300).
        Box(hitter, 300, 300);
    }

    [Fact]
    public void ContactTargetsReactToWhatLands()
    {
        // On Car, Mianhua, PVC and Tie lose, Title2 wins, and any other name brings no dialog.
        foreach (var (name, dialog) in new[] { ("Mianhua", "DefKuang"), ("PVC", "DefKuang"), ("Tie", "DefKuang"), ("Title2", "SucKuang"), ("Other", "none") })
        {
            Hit<Car>(name);
            Engine.Frame();
            Assert.Equal(dialog, Scenes.Dialog(level));
        }

        // Anything landing on Face loses and shows the Pa image.
        Hit<Face>("Any", "Spot/Target/Pa");
        Lost(1);
        Assert.True(Shown("Spot/Target/Pa"));

        foreach (var name in new[] { "Other", "Water" })
        {
            // FaceON shows the face only for Water, and PeopleOn shows the person and wins only
            // for Face.
            Hit<FaceON>(name, "Spot/Face");
            Engine.Frame();
            Assert.Equal(name == "Water", Shown("Spot/Face"));
        }

        foreach (var name in new[] { "Other", "Face" })
        {
            Hit<PeopleOn>(name, "Spot/People");
            Engine.Frame();
            Assert.Equal(name == "Face", Shown("Spot/People"));
            Assert.Equal(name == "Face" ? "SucKuang" : "none", Scenes.Dialog(level));
        }

        // Generator and GetSuc win whatever lands on them.
        Hit<Generator>("Any");
        Won();
        Hit<GetSuc>("Any");
        Won();

        foreach (var name in new[] { "B", "A" })
        {
            // Green shows D only when A lands.
            Hit<Green>(name, "Spot/D");
            Engine.Frame();
            Assert.Equal(name == "A", Shown("Spot/D"));
        }

        Hit<Potato1>("Any", "Spot/Potato");
        Won(1);
        Assert.True(Shown("Spot/Potato"));
    }

    [Fact]
    public void PeopleAoLosesOnOneHitAndWinsOnTwo()
    {
        Hit<PeopleAo>("First");
        Lost(1);

        // A second box lands half a second after the first and turns the loss into a win. Two
        // seconds later, no loss dialog has appeared.
        Hit<PeopleAo>("First");
        Engine.Run(0.5f);
        Box("Second", 300, 300);
        Won();
        Engine.Run(2);
        Assert.False(Shown("TanKuang/DefKuang"));
    }
}
