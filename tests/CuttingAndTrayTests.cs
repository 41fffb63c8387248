/*
 * Runs the cutting and tray scenes through scripted taps, drags, key presses and waits on a Play
 * session, then checks the text that Show gives for named objects (position, active state, alpha,
 * sprite, animator, particles, audio) and the level that Level reports. Each test starts from
 * ToCutting with a character button or from ToTray, and Do returns the session, so steps chain.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CuttingAndTrayTests
{
    /// <summary>
    /// The cheese and the vegetable each need one more tap of their own before GreatJob, and the
    /// chicken goes straight on.
    /// </summary>
    [Theory]
    [InlineData("Selectchez")]
    [InlineData("SelectChicken")]
    [InlineData("SelectVagetable")]
    public void CuttingEndsWithTheChosenCharactersStepThenGreatJobAndForward(string character)
    {
        var p = new Play().ToCutting(character).Do(Play.CuttingSteps);
        Assert.Contains("inactive", p.Show("Meet"));
        Assert.Contains("alpha 0.02", p.Show("Meetinsalt"));
        Assert.Contains("alpha 0.98", p.Show("mixedmeet"));
        if (character == "Selectchez")
        {
            Assert.Contains("(-0.81, -0.62)", p.Show("Chez"));
            // GameObject.Find returns only active objects, so null means Forward is not yet shown
            // before the cheese is tapped.
            Assert.Null(GameObject.Find("Forward"));
            p.Do("tap Chez", "wait 1");
            Assert.Contains("particles playing", p.Show("Chezpartical"));
            p.Do("wait 3.5");
            Assert.Contains("Enter in the bowl", p.Log);
            Assert.Contains("alpha 0.97", p.Show("Chezinbowl"));
        }
        if (character == "SelectVagetable")
        {
            Assert.Contains("(0.64, -1.61)", p.Show("Salary"));
            p.Do("tap Salary", "wait 3.2");
            Assert.Contains("active", p.Show("CuttedVagetable"));
            Assert.Contains("inactive", p.Show("Salary"));
            Assert.Contains("(1.00, -0.69)", p.Show("Blades"));
        }
        // One more second after the last step brings GreatJob to (0.00, -1.06), and Forward leads
        // to level 4.
        p.Do("wait 1");
        Assert.Contains("(0.00, -1.06)", p.Show("GreatJob"));
        Assert.Contains("audio playing", p.Show("NuggetSound"));
        p.Do("tap Forward", "wait 0.1");
        Assert.Equal("level 4", p.Level);
    }

    [Fact]
    public void CuttingStepsWaitForTheStepBeforeThem()
    {
        // These four taps come before their turn, and each is expected to log "is off screen".
        var p = new Play().ToCutting("SelectChicken").Do("tap BowlGreen", "tap Peeper", "tap Salt", "tap Spoon");
        Assert.Equal(4, p.Count("is off screen"));
        // Press with no meat in the blender leaves the mixture animator stopped.
        p.Do("tap Press", "wait 1");
        Assert.Contains("animator stopped", p.Show("GrandMixture"));

        // Once the meat is in and pressed, the tools are expected at their working positions.
        p.Do("tap Meet", "wait 3", "tap Press", "wait 3.5", "tap Peeper", "tap Salt", "tap Spoon", "wait 1");
        Assert.Contains("(10.73, 1.70)", p.Show("Press"));
        Assert.Contains("(0.01, -0.89)", p.Show("Peeper"));
        Assert.Contains("(1.03, -0.70)", p.Show("Salt"));
        Assert.Contains("(1.50, -2.60)", p.Show("Spoon"));

        // Salt tapped again after BowlGreen returns to its rest point, and AfterSalt stays
        // inactive.
        p.Do("tap BowlGreen", "wait 2", "tap Salt", "wait 1");
        Assert.Contains("(1.03, -0.70)", p.Show("Salt"));
        Assert.Contains("inactive", p.Show("AfterSalt"));

        p.Do("tap backpress", "wait 0.1");
        Assert.Equal("level 2", p.Level);
        // Escape after choosing a character again also goes back to level 2.
        p.Do("wait 2", "tap SelectChicken", "wait 1.5", "key Escape", "wait 0.1");
        Assert.Equal("level 2", p.Level);
    }

    [Fact]
    public void DraggedMeatFallsInTheBlenderDraggedSaltSnapsBackAndTheBladesRunOnTheirRail()
    {
        // The drag targets are world points; meat dropped here ends inactive at (1.50, 0.41) with
        // the mixture shown.
        var p = new Play().ToCutting("SelectVagetable").Do("drag Meet -1 0.3", "wait 3");
        Assert.Contains("inactive (1.50, 0.41)", p.Show("Meet"));
        Assert.Contains("active", p.Show("GrandMixture"));

        p.Do("tap Press", "wait 3.5", "drag Salt 0.5 2");
        Assert.Contains("(1.03, -0.70)", p.Show("Salt"));

        // Runs the scripted cutting steps from the fifth on, after the meat and press were done by
        // hand above.
        p.Do(Play.CuttingSteps.Skip(4).ToArray());
        // The blades stay on a rail at x 1.00 and no higher than y -0.69, so the drag toward (2,
        // 0.5) leaves them at (1.00, -0.69) and the drag to (1.5, -1.2) gives (1.00, -1.20).
        p.Do("drag Blades 2 0.5");
        Assert.Contains("(1.00, -0.69)", p.Show("Blades"));
        p.Do("drag Blades 1.5 -1.2");
        Assert.Contains("(1.00, -1.20)", p.Show("Blades"));
        Assert.Contains("inactive", p.Show("CuttedVagetable"));
        // Dragging down to -1.6 finishes the cut: the celery gives way to the cut piece, Forward
        // appears and the blades lose their DragHandle.
        p.Do("drag Blades 1 -1.6", "wait 0.1");
        Assert.Contains("active (", p.Show("CuttedVagetable"));
        Assert.Contains("inactive", p.Show("Salary"));
        Assert.Contains("active", p.Show("Forward"));
        Assert.Null(GameObject.Find("Blades").GetComponent<DragHandle>());
    }

    [Theory]
    [InlineData("FirstShapeSelect", "pan_2", "anim_shape_2")]
    [InlineData("SecondShapeSelect", "pan_1", "anim_shape_1")]
    [InlineData("thirdShapeSelect", "pan_3", "anim_shape_3")]
    public void TrayTipsBothBowlsSpreadsCutsThreePiecesOfTheChosenShape(string shape, string pan, string clip)
    {
        var p = new Play().ToTray().Do("tap BowelChicken", "wait 1");
        Assert.Contains("(1.20, 1.20)", p.Show("BowelChicken"));

        p.TrayUntilShapes();
        Assert.Contains("(0.24, -1.72)", p.Show("Chicken"));
        Assert.Contains("(0.24, -1.72)", p.Show("Bowlitem"));
        Assert.Contains("alpha 0.97", p.Show("ChickeninTray"));
        Assert.Contains("(-0.38, 2.40)", p.Show("Shapes"));

        p.Do("tap " + shape, "wait 0.1");
        Assert.Contains("sprite " + pan, p.Show("ShapeCutt2"));
        // Exactly one of the three GameManager shape flags is expected to be set, the one for the
        // tapped shape.
        Assert.Equal(new[] { shape == "FirstShapeSelect", shape == "SecondShapeSelect", shape == "thirdShapeSelect" },
            new[] { GameManager.Instance.b_firstshapeselect, GameManager.Instance.b_secondshapeselect, GameManager.Instance.b_thirdshapeselect });
        // After two of the three cuts the animation plays but GreatJob is still off screen at
        // (0.00, 5.00); the third cut brings it in.
        p.Do("tap ShapeCutt", "tap ShapeCutt1", "wait 0.1");
        Assert.Contains("animator playing " + clip, p.Show("cutt_anim1"));
        Assert.Contains("(0.00, 5.00)", p.Show("GreatJob"));
        p.Do("tap ShapeCutt2", "wait 1");
        Assert.Contains("(0.00, -1.06)", p.Show("GreatJob"));
        p.Do("tap Forward", "wait 0.1");
        Assert.Equal("level 6", p.Level);
    }

    [Fact]
    public void TrayShowsCeleryForTheVegetableAndBackReturnsToCutting()
    {
        // The vegetable path carries into the tray, where the bowl shows the celery sprite, and
        // Bckbtnup returns to level 3.
        var p = new Play().ToCutting("SelectVagetable").Do(Play.CuttingSteps).Do("tap Salary", "wait 4", "tap Forward", "wait 0.1");
        Assert.Contains("sprite salry_in_bowl", p.Show("Bowlitem"));
        p.Do("tap Bckbtnup", "wait 0.1");
        Assert.Equal("level 3", p.Level);
    }
}
