/*
 * Checks the toppings level reached through Play.ToToppings: the four item dialogs, locked items
 * sending the player to the store, the navigation buttons, eating, capture and sharing, and
 * drawing with the brush and pencil. Results are read from the host's log, object positions and
 * sprites, and from how many DepthMask clones exist under a given parent.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ToppingsTests
{
    /// <summary>
    /// Counts DepthMask clones under the named parent; a null name counts the ones with no parent,
    /// since parent?.name is then null too.
    /// </summary>
    static int Masks(string parent) => Engine.objects.Count(o => o.name == "DepthMask(Clone)" && o.transform.parent?.name == parent);

    [Theory]
    [InlineData("Plates", "plated_", "PlateOntalbe", "plate_")]
    [InlineData("Ketchup", "ketchupd_", "ketchupOntalbe", "ketchup_")]
    [InlineData("Drinks", "drinkd_", "drinksOntalbe", "drink_")]
    [InlineData("Salad", "saladd_", "saladOntalbe", "salad_")]
    public void EachDialogListsFifteenItemsPutsAFreeOneOnTheTableAndClosesWithTheCross(string button, string item, string table, string sprite)
    {
        var p = new Play().ToToppings().Do("tap " + button, "wait 0.1");
        // An open dialog hides the buttons and the Eat control.
        Assert.Contains("inactive", p.Show("buttons"));
        Assert.Contains("inactive", p.Show("Eat"));
        var items = Enumerable.Range(1, 15).Select(i => GameObject.Find(item + i)).ToList();
        Assert.All(items, o => Assert.InRange(o.transform.position.y, -3.28f, 3.28f));
        // Of the fifteen items, only 10 to 15 have a child, which matches the items that start
        // locked.
        Assert.Equal(Enumerable.Range(1, 15).Select(i => i >= 10), items.Select(o => o.transform.childCount == 1));
        Assert.Contains("sprite lock", p.Show("lock"));

        // Tapping free item 4 puts its sprite on the table, plays the nugget particles, closes the
        // dialog and shows the buttons again.
        p.Do("tap " + item + "4", "wait 0.1");
        Assert.Contains("sprite " + sprite + "4", p.Show(table));
        Assert.True(GameObject.Find("Nugget").particleSystem.IsAlive());
        Assert.Null(GameObject.Find(item + "1"));
        Assert.Contains("active", p.Show("buttons"));

        // Closing with the cross leaves the table item as it was and puts the buttons back at
        // (-0.25, -0.49).
        p.Do("tap " + button, "wait 0.1", "tap crossDialog", "wait 0.1");
        Assert.Null(GameObject.Find(item + "1"));
        Assert.Contains("active (-0.25, -0.49)", p.Show("buttons"));
        Assert.Contains("sprite " + sprite + "4", p.Show(table));
    }

    [Fact]
    public void LockedItemOpensTheStoreWhoseBackReturnsAndABoughtKindIsFree()
    {
        // A locked drink opens the store (level 5) with its sound stopped, and back returns to
        // toppings, not to the menu.
        var p = new Play().ToToppings().Do("tap Drinks", "wait 0.1", "tap drinkd_12", "wait 0.1");
        Assert.Equal("level 5", p.Level);
        Assert.Contains("audio stopped", p.Show("StoreSound"));
        p.Do("tap backButton", "wait 0.1");
        Assert.Equal("level 9", p.Level);
        Assert.Contains("sprite drink ", p.Show("drinksOntalbe"));

        // Once drinks are unlocked, item 12 goes on the table, while salad 12 still leads to the
        // store.
        Utils.unlockJuice();
        p.Do("tap Drinks", "wait 0.1", "tap drinkd_12", "wait 0.1");
        Assert.Equal("level 9", p.Level);
        Assert.Contains("sprite drink_12", p.Show("drinksOntalbe"));
        p.Do("tap Salad", "wait 0.1", "tap saladd_12", "wait 0.1");
        Assert.Equal("level 5", p.Level);
    }

    [Theory]
    [InlineData("Frwrd", "level 2")]
    [InlineData("backward", "level 3")]
    [InlineData("Bckbtnup", "level 7")]
    [InlineData("Home", "level 1")]
    public void ToppingsButtonsGoWhereTheySay(string button, string level)
    {
        var p = new Play().ToToppings().Do("tap " + button, "wait 0.1");
        Assert.Equal(level, p.Level);
        // Every button except Home keeps the music object alive.
        Assert.Equal(button != "Home", Engine.FindAny("InGameMusic") != null);
    }

    [Fact]
    public void AfterEatATapOnThePlateLeavesABiteAndPlaysTheEatSoundButATapOffItDoesNot()
    {
        // A plate tap before Eat leaves no bite mask.
        var p = new Play().ToToppings().Do("tap PlateOntalbe");
        Assert.Equal(0, Masks(null));
        // Eat hides itself and moves the buttons to (-4.53, -0.49).
        p.Do("tap Eat", "wait 1.1");
        Assert.Contains("inactive", p.Show("Eat"));
        Assert.Contains("(-4.53, -0.49)", p.Show("buttons"));

        // After Eat, a tap on the drink adds no mask and no sound; only a plate tap adds one
        // unparented mask at (0.00, -1.80) and plays the eat sound.
        p.Do("tap drinksOntalbe");
        Assert.Equal(0, Masks(null));
        Assert.Contains("audio stopped", p.Show("EatSound"));
        p.Do("tap PlateOntalbe");
        Assert.Equal(1, Masks(null));
        Assert.Contains("(0.00, -1.80)", p.Show("DepthMask(Clone)"));
        Assert.Contains("audio playing", p.Show("EatSound"));

        p.Do("tap Plates", "tap Facebook", "tap Capture", "send FSCMainScript screenShotCapture", "tap Home", "wait 0.1");
        Assert.Contains("Plates is off screen", p.Log);
        Assert.Contains("[android] isNetworkOnline()", p.Log);
        Assert.Contains("[android] showProgressDialog()", p.Log);
        Assert.Equal("level 1", p.Level);
    }

    [Fact]
    public void CaptureSavesTheScreenAndThePhoneSavesItAsAPhoto()
    {
        var p = new Play().ToToppings().Do("tap Capture");
        Assert.Contains("inactive", p.Show("buttons"));
        Assert.Contains("[android] showProgressDialog()", p.Log);
        Assert.Contains("[flurry] event Capture", p.Log);
        // The screenshot is written into this run's Data directory, so each Play reads its own
        // file.
        var shot = File.ReadAllBytes(Path.Combine(p.Data, "screenshot.png"));
        Assert.Equal(new byte[] { 0, 0, 1, 224, 0, 0, 3, 32 }, shot.Skip(16).Take(8));

        // The Android reply to FSCMainScript saves the photo from the same Data path, shows a
        // toast and brings the buttons back.
        p.Do("send FSCMainScript screenShotCapture");
        Assert.Contains("[android] savePhoto(" + p.Data + ")", p.Log);
        Assert.Contains("[android] showToast(Wallpaper personalized successfully !)", p.Log);
        Assert.Contains("active", p.Show("buttons"));
    }

    [Fact]
    public void ShareChecksTheNetworkSignsInPostsTheScreenToastsAndSignsOut()
    {
        var p = new Play().ToToppings().Do("tap Facebook");
        Assert.Contains("[android] isNetworkOnline()", p.Log);
        p.Do("send FSCMainScript CallFBInit", "wait 0.02");
        Assert.Contains("inactive", p.Show("buttons"));
        p.Do("wait 0.1");
        // Only the log after the Facebook init is searched, and sorting by the first index of each
        // entry must leave the list unchanged, so each step follows the one before it.
        var log = p.Log.Substring(p.Log.IndexOf("[facebook] init"));
        string[] order = { "[facebook] login email,publish_actions", "[android] showWaitDialog()", "[facebook] POST me/photos image=", "[android] hideWaitDialog()", "[facebook] logout", "[android] showToast(Photo posted successfully !)", "[flurry] event Facebook Share Successful" };
        Assert.All(order, s => Assert.Contains(s, log));
        Assert.Equal(order, order.OrderBy(log.IndexOf));
        Assert.False(FB.IsLoggedIn);
        Assert.Contains("active", p.Show("buttons"));
    }

    [Fact]
    public void BrushStampsMasksAlongItsDragAndThePencilDrawsItsLine()
    {
        // One drag of the brush to (0, 1) stamps thirty masks under MaskClone.
        var p = new Play().ToToppings().Do("drag Brush 0 1");
        Assert.Equal(30, Masks("MaskClone"));
        Assert.Contains("(0.00, 1.00)", p.Show("Brush"));
        Assert.True(Screen.showCursor);

        p.Do("drag Pencil 1 2");
        var line = GameObject.Find("Pencil").GetComponent<LineRenderer>();
        // The pencil line has thirty points ending at (1, 2), while the Pencil object itself is
        // shown at (1.19, 1.68).
        Assert.Equal(30, line.points.Count);
        Assert.Equal(1f, line.points.Last().x, 3);
        Assert.Equal(2f, line.points.Last().y, 3);
        Assert.Contains("(1.19, 1.68)", p.Show("Pencil"));
    }
}
