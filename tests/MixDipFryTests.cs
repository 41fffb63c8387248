/*
 * Plays the mixing, dipping and frying levels from a fresh launch and checks the positions,
 * sprites, particles, sounds and level changes that each step causes. Play's helpers reach each
 * level by replaying every earlier step, and the shape picked on the tray decides which sprite
 * names appear later.
 */
using UnityEngine;
using Xunit;

public class MixDipFryTests
{
    [Fact]
    public void MixingPutsTheEggInMixesWithTheGrinderPoursCornThenGreatJob()
    {
        // Tapping the grinder and the corn before the egg is in moves neither: the grinder stays
        // at (1.20, -0.40) and corn logs that it is off screen.
        var p = new Play().ToMixing("FirstShapeSelect").Do("tap Grander", "wait 1.2", "tap Corn");
        Assert.Contains("(1.20, -0.40)", p.Show("Grander"));
        Assert.Contains("Corn is off screen", p.Log);

        p.Do("drag Egg -1 -1.3");
        Assert.Contains("(-1.06, -1.39)", p.Show("Egg"));
        // Dragging the grinder onto the bowl and waiting 6.5 seconds fades the mixture in to alpha
        // 0.97 and brings the corn in.
        p.Do("drag Grander -1 -1.2", "wait 6.5");
        Assert.Contains("alpha 0.97", p.Show("Mixture"));
        Assert.Contains("(-0.99, 0.76)", p.Show("CornObject"));
        p.Do("tap Corn", "wait 1.2");
        Assert.Contains("(-0.06, -0.19)", p.Show("Corn"));
        Assert.Contains("particles playing", p.Show("CornPartical"));
        p.Do("wait 3.5");
        Assert.Contains("alpha 0.97", p.Show("CorninBowl"));
        Assert.Contains("(0.00, -1.06)", p.Show("GreatJob"));
        // Forward goes to level 8, while back steps to level 6 and then to level 4.
        p.Do("tap Forward", "wait 0.1");
        Assert.Equal("level 8", p.Level);
        p.Do("tap Bckbtnup", "wait 0.1");
        Assert.Equal("level 6", p.Level);
        p.Do("tap Bckbtnup", "wait 0.1");
        Assert.Equal("level 4", p.Level);
    }

    [Theory]
    [InlineData("FirstShapeSelect", "after_egg_2", "after_2")]
    [InlineData("SecondShapeSelect", "after_egg_1", "after_1")]
    [InlineData("thirdShapeSelect", "after_egg_3", "after_3")]
    public void DippingCoatsEachNuggetTappedOrDraggedWithTheChosenShape(string shape, string egg, string coated)
    {
        var p = new Play().ToDipping(shape);
        Assert.Contains("sprite " + egg + " ", p.Show("Nugget1"));
        // The dipping level stores Nugget3's x in GameManager.
        Assert.Equal(GameObject.Find("Nugget3").transform.position.x, GameManager.Instance.positionnuggetx);

        p.Do("tap Nugget1", "wait 4.5");
        Assert.Contains("(-0.89, -1.92) sprite " + coated + " ", p.Show("Nugget1"));
        p.Do("drag Nugget2 0 0");
        // Dragging a nugget makes it GameManager's current Nugget.
        Assert.Equal(GameObject.Find("Nugget2"), GameManager.Instance.Nugget);
        p.Do("wait 4.5");
        // The condition log line appears once per coated nugget, so two after two nuggets.
        Assert.Equal(2, p.Count("Inside the condtion"));
        Assert.Contains("(0.16, -1.89) sprite " + coated + " ", p.Show("Nugget2"));
        // GreatJob stays at (0.00, 5.00) until the third nugget is coated, then drops to (0.00,
        // -1.06).
        Assert.Contains("(0.00, 5.00)", p.Show("GreatJob"));
        p.Do("tap Nugget3", "wait 6");
        Assert.Contains("(1.21, -1.87) sprite " + coated + " ", p.Show("Nugget3"));
        Assert.Contains("(0.00, -1.06)", p.Show("GreatJob"));
        p.Do("tap Forward", "wait 0.1");
        Assert.Equal("level 7", p.Level);
        p.Do("tap Bckbtnup", "wait 0.1");
        Assert.Equal("level 8", p.Level);
    }

    [Theory]
    [InlineData("FirstShapeSelect", "before_2", "after_2")]
    [InlineData("SecondShapeSelect", "before_1", "after_1")]
    [InlineData("thirdShapeSelect", "before_3", "after_3")]
    public void FryingNeedsTheOvenThenBoilsThreeNuggetsIntoTheCookedShape(string shape, string raw, string cooked)
    {
        var p = new Play().ToFrying(shape).Do("tap Nuggetboil1", "wait 1.2");
        // Before the oven is on, a tapped nugget stays at its raw spot with the raw sprite.
        Assert.Contains("(-0.76, 0.39) sprite " + raw + " ", p.Show("Nuggetboil1"));

        p.Do("tap OvenButton", "wait 0.1");
        Assert.Contains("audio playing", p.Show("heatsound"));
        Assert.Contains("particles playing", p.Show("SmokeParticalSytem"));
        p.Do("tap Nuggetboil1", "tap Nuggetboil2", "wait 1.2");
        Assert.Contains("(-0.03, -2.40)", p.Show("Nuggetboil1"));
        // With only two nuggets in the pan the bubbles stay stopped; the third starts them and the
        // pan sound.
        Assert.Contains("particles stopped", p.Show("BubbleParticalSystem"));
        p.Do("tap Nuggetboil3", "wait 1.2");
        Assert.Contains("audio playing", p.Show("NuggetInPan"));
        Assert.Contains("particles playing", p.Show("BubbleParticalSystem"));
        p.Do("wait 3");
        Assert.Contains("(0.83, 0.38) sprite " + cooked + " ", p.Show("Nuggetboil3"));
        Assert.Contains("(0.00, -1.06)", p.Show("GreatJob"));
        Assert.Contains("audio stopped", p.Show("heatsound"));
        p.Do("tap Forward", "wait 0.1");
        Assert.Equal("level 9", p.Level);
        p.Do("tap Bckbtnup", "wait 0.1");
        Assert.Equal("level 7", p.Level);
        // Back from frying goes to level 7, but Escape goes to level 8.
        p.Do("key Escape", "wait 0.1");
        Assert.Equal("level 8", p.Level);
    }
}
