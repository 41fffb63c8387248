/*
 * Runs whole launches of the game through Play, a scripted host that takes tap, wait, key, drag,
 * send and show commands and records a text log. The tests check the splash, the menu, the rating
 * dialog, billing, ads and analytics against that log, object positions and stored prefs. Each new
 * Play clears the game's static fields. Passing an earlier run's Data path makes it a later launch
 * on the same stored prefs, which carries launch counts and unlocks from one run to the next.
 * Store purchases come back unpaid unless a test calls Play.Paid, which raises billing's success
 * event directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LaunchAndMenuTests
{
    [Fact]
    public void SplashCountsTheLaunchPlaysItsChainAndOpensTheMenu()
    {
        // After 1.1 seconds the splash has stored one launch in rating_dialog, the chicken has
        // reached its spot and the bubble animator is running; one more second stops the bubble.
        var p = new Play().Do("wait 1.1");
        Assert.Equal(1, PlayerPrefs.GetInt("rating_dialog"));
        Assert.Contains("(2.62, -2.29)", p.Show("Chicken"));
        Assert.Contains("animator playing bubble", p.Show("Bubble_anim"));
        p.Do("wait 1");
        Assert.Contains("animator stopped", p.Show("Bubble_anim"));
        // The menu (level 1) is not loaded yet at 2.1 seconds; another 1.1 seconds brings it into
        // the log.
        Assert.DoesNotContain("level 1", p.Log);
        p.Do("wait 1.1");
        Assert.Contains("level 1", p.Log);
    }

    [Fact]
    public void FirstLaunchFreesItemsOneToNineLocksTheRestAndKeepsAdsOn()
    {
        var p = new Play().Do("wait 0.1");
        foreach (var kind in new[] { "PLATE", "SAUCE", "JUICE", "SALAD" })
        {
            // Locked reads each prefs key with a default of true, so an item with no stored key
            // counts as locked; items 1 to 9 must therefore have been written as unlocked.
            Assert.All(Enumerable.Range(1, 9), i => Assert.False(Play.Locked(kind, i)));
            Assert.All(Enumerable.Range(10, 6), i => Assert.True(Play.Locked(kind, i)));
        }
        // A true remove_ads means ads are still shown; paying for remove_ads turns it false.
        Assert.True(PlayerPrefsX.GetBool("remove_ads"));

        // A later launch keeps what was stored (an unlock bought since stays).
        Utils.unlockPlate();
        // Reusing p.Data relaunches on the same prefs, so the plate unlock bought since survives
        // while sauce item 10 stays locked.
        new Play(p.Data).Do("wait 0.1");
        Assert.False(Play.Locked("PLATE", 10));
        Assert.True(Play.Locked("SAUCE", 10));
    }

    [Fact]
    public void MenuPlayStoreTitleMoreFunAndTheExitDialog()
    {
        var p = new Play().ToMenu().Do("tap Title", "wait 0.05");
        // The title spins about y when tapped and is back to 0, to two decimal places, after a
        // further 1.2 seconds.
        Assert.True(GameObject.Find("Title").transform.eulerAngles.y > 30);
        p.Do("wait 0.1");
        Assert.Contains("particles playing", p.Show("Nuggets"));
        p.Do("wait 1.2");
        Assert.Equal(0, GameObject.Find("Title").transform.eulerAngles.y, 2);

        p.Do("tap MoreFun");
        Assert.Contains("[app] open url https://play.google.com/store/apps/developer?id=Example+Games+Studio", p.Log);
        Assert.Contains("[flurry] event MoreFun", p.Log);

        // Escape on the menu asks the Android side for an exit alert; only the "yes" reply sent
        // back to MainMenu quits the engine.
        p.Do("key Escape");
        Assert.Contains("[android] showAlert(exitGame, MainMenu, Are you sure you want to exit ?)", p.Log);
        p.Do("send MainMenu exitGame yes");
        Assert.True(Engine.Quitting);

        new Play().ToMenu().Do("tap Play", "wait 0.1");
        Assert.NotNull(GameObject.Find("CharacterSelection"));
        new Play().ToMenu().Do("tap Store", "wait 0.1");
        Assert.NotNull(GameObject.Find("Store"));
    }

    [Fact]
    public void RateUsDialogSlidesInOnEveryThirdLaunchAndGoesAwayWhenClosed()
    {
        // The first launch leaves the dialog at (-4.40, 0.91), the same place it returns to when
        // closed.
        var first = new Play().ToMenu().Do("wait 1.1");
        Assert.Contains("(-4.40, 0.91)", first.Show("RatingDialog"));
        new Play(first.Data).ToMenu().Do("wait 1.1");
        Assert.Contains("(-4.40, 0.91)", first.Show("RatingDialog"));

        // The third launch on the same data is the one that slides the dialog in to (-0.11, 0.61).
        var third = new Play(first.Data).ToMenu().Do("wait 1.1");
        Assert.Contains("(-0.11, 0.61)", third.Show("RatingDialog"));
        third.Do("tap destroyDialog");
        Assert.Contains("(-4.40, 0.91)", third.Show("RatingDialog"));
    }

    [Fact]
    public void RemoveAdsStaysUnpaidUntilBillingAnswersPaid()
    {
        var p = new Play().ToMenu().Do("tap RemoveAds");
        Assert.Contains("[billing] purchase remove_ads", p.Log);
        Assert.Contains("[flurry] event Remove Ads", p.Log);
        // Billing answers unpaid, so remove_ads stays true until Paid raises the success event.
        Assert.Contains("purchaseFailedEvent: unpaid", p.Log);
        Assert.True(PlayerPrefsX.GetBool("remove_ads"));

        Play.Paid("remove_ads");
        Assert.Contains("[admob] banner hide", p.Log);
        Assert.False(PlayerPrefsX.GetBool("remove_ads"));
        // After paying, going to Play adds no banner show and no interstitial.
        int shown = p.Count("[admob] banner show");
        p.Do("tap Play", "wait 0.2");
        Assert.Equal(shown, p.Count("[admob] banner show"));
        Assert.DoesNotContain("interstitial show", p.Log);
    }

    [Theory]
    [InlineData("Selectchez", 1, 0, 0)]
    [InlineData("SelectChicken", 0, 1, 0)]
    [InlineData("SelectVagetable", 0, 0, 1)]
    public void CharacterChoiceIsStoredSparklesThenOpensCutting(string button, int cheese, int chicken, int vegetable)
    {
        var p = new Play().ToMenu().Do("tap Play", "wait 2", "tap " + button);
        // Exactly one of the three selection flags is set to 1, matching the tapped button.
        Assert.Equal((cheese, chicken, vegetable), (GameManager.Instance.i_selectchez, GameManager.Instance.i_selectchicken, GameManager.Instance.i_selectvag));
        Assert.Contains("particles playing", p.Show("Nugget"));
        // The cutting level (level 3) loads only after the sparkle, about a second after the tap.
        Assert.DoesNotContain("level 3", p.Log);
        p.Do("wait 1.1");
        Assert.Contains("level 3", p.Log);
    }

    [Fact]
    public void InGameMusicKeepsPlayingAcrossLevelsAsOneCopyAndBackReturnsToTheMenu()
    {
        var p = new Play().ToCutting("SelectChicken");
        Assert.Contains("audio playing", p.Show("InGameMusic"));
        p.Do("tap backpress", "wait 0.1");
        // Reloading the level must not add a second InGameMusic object, and the one that remains
        // keeps playing.
        Assert.Single(Engine.objects, o => o.name == "InGameMusic");
        Assert.Contains("audio playing", p.Show("InGameMusic"));

        p.Do("tap backbtnUp", "wait 0.1");
        Assert.Equal("level 1", p.Level);
        // Back to the menu removes the music object; Escape from character selection also returns
        // to level 1.
        Assert.Null(Engine.FindAny("InGameMusic"));
        p.Do("tap Play", "wait 0.1", "key Escape", "wait 0.1");
        Assert.Equal("level 1", p.Level);
    }

    [Fact]
    public void StoreAsksBillingForEachItemAndUnpaidUnlocksNothing()
    {
        var p = new Play().ToMenu().Do("tap Store", "wait 0.1");
        Assert.Contains("audio playing", p.Show("StoreSound"));
        var buys = new[] {
            ("Buy_All_ButtonClick", "wp_unlock_all", "unlock_all"), ("Buy_Plate_ButtonClick", "nm_unlock_plate", "wp_unlock_plates"),
            ("Buy_Sauce_ButtonClick", "nm_unlock_sauce", "wp_unlock_sauces"), ("Buy_Salad_ButtonClick", "nm_unlock_salad", "wp_unlock_salad"),
            ("Buy_Juice_ButtonClick", "nm_unlock_juice", "wp_unlock_juice") };
        foreach (var (button, sku, flurry) in buys)
        {
            p.Do("tap " + button);
            Assert.Contains("[billing] purchase " + sku, p.Log);
            Assert.Contains("[flurry] event " + flurry, p.Log);
        }
        // One unpaid failure per store button, five in all, and none of them unlocks item 10 of
        // any kind.
        Assert.Equal(5, p.Count("purchaseFailedEvent: unpaid"));
        Assert.All(new[] { "PLATE", "SAUCE", "JUICE", "SALAD" }, k => Assert.True(Play.Locked(k, 10)));

        // Both the back button and the cross close the store back to the menu.
        p.Do("tap backButton", "wait 0.1");
        Assert.Equal("level 1", p.Level);
        p.Do("tap Store", "wait 0.1", "tap CrossButtonUp", "wait 0.1");
        Assert.Equal("level 1", p.Level);
    }

    [Theory]
    [InlineData("nm_unlock_plate", "PLATE")]
    [InlineData("nm_unlock_sauce", "SAUCE")]
    [InlineData("nm_unlock_juice", "JUICE")]
    [InlineData("nm_unlock_salad", "SALAD")]
    [InlineData("wp_unlock_all", null)]
    public void PaidStoreAnswerUnlocksItemsTenToFifteenOfItsKindOnly(string sku, string kind)
    {
        new Play().ToMenu().Do("tap Store", "wait 0.1");
        Play.Paid(sku);
        foreach (var k in new[] { "PLATE", "SAUCE", "JUICE", "SALAD" })
            Assert.All(Enumerable.Range(10, 6), i => Assert.Equal(kind != null && k != kind, Play.Locked(k, i)));
        // A store purchase leaves ads on; only remove_ads turns them off.
        Assert.True(PlayerPrefsX.GetBool("remove_ads"));
        Play.Paid("remove_ads");
        Assert.False(PlayerPrefsX.GetBool("remove_ads"));
    }

    [Fact]
    public void AdsAreSetUpOncePerRunAndHeyzapShowsOnEverySecondMenuVisit()
    {
        var p = new Play().ToMenu();
        // Heyzap start and the Chartboost cache happen once on the way to the menu.
        Assert.Equal(1, p.Count("[heyzap] start heyzap-publisher-id"));
        Assert.Equal(1, p.Count("[chartboost] cache interstitial"));
        Assert.Equal("admob-interstitial-id", AdsHandler.Instance.lcAdmobIntstl);
        // The first menu visit shows no Heyzap ad, the second shows one, and the third adds none.
        Assert.Equal(0, p.Count("[heyzap] show"));
        p.Do("tap Store", "wait 0.1", "tap backButton", "wait 0.1");
        Assert.Equal(1, p.Count("[heyzap] show"));
        p.Do("tap Store", "wait 0.1", "tap backButton", "wait 0.1");
        Assert.Equal(1, p.Count("[heyzap] show"));
        // Coming back to the menu twice must not start Heyzap again.
        Assert.Equal(1, p.Count("[heyzap] start"));
        p.Do("tap Play", "wait 0.1");
        // Going from the menu to Play shows the AdMob interstitial with the configured id.
        Assert.Contains("SHOW ADMOB INTERSTITIAL", p.Log);
        Assert.Contains("[admob] interstitial show admob-interstitial-id", p.Log);
    }

    [Fact]
    public void ChartboostLeadboltAndAdmobHeyzapCyclesRunInThrees()
    {
        var p = new Play().ToMenu();
        int leadbolt = p.Count("showLeadBoltInterstitial"), chartboost = p.Count("[chartboost] show");
        var seen = Enumerable.Range(0, 4).Select(_ =>
        {
            AdsController.showChartboostAndLeadboltManually();
            return (p.Count("showLeadBoltInterstitial(leadbolt-interstitial-id)") - leadbolt, p.Count("[chartboost] show") - chartboost);
        }).ToList();
        // Four calls give (0,0), (1,0), (1,1), (1,1): the first shows nothing, the second
        // Leadbolt, the third Chartboost, and the fourth starts the cycle again with nothing.
        Assert.Equal(new[] { (0, 0), (1, 0), (1, 1), (1, 1) }, seen);

        int heyzap = p.Count("[heyzap] show"), admob = p.Count("interstitial show");
        // The AdMob/Heyzap cycle also runs in threes: nothing, then Heyzap, then AdMob.
        AdsController.showAdmobAndHeyzapManually();
        Assert.Equal((heyzap, admob), (p.Count("[heyzap] show"), p.Count("interstitial show")));
        AdsController.showAdmobAndHeyzapManually();
        Assert.Equal((heyzap + 1, admob), (p.Count("[heyzap] show"), p.Count("interstitial show")));
        AdsController.showAdmobAndHeyzapManually();
        Assert.Equal((heyzap + 1, admob + 1), (p.Count("[heyzap] show"), p.Count("interstitial show")));
    }

    [Fact]
    public void AnalyticsSessionStartsEventsAreLoggedAndTheSessionEnds()
    {
        var p = new Play().ToMenu();
        // Two session starts are expected, one for each key string.
        Assert.Contains("[flurry] session start flurry-key", p.Log);
        Assert.Contains("[flurry] session start YOUR_FLURRY_API_KEY", p.Log);
        // Five seconds of menu time log the periodic test update event; opening the store logs its
        // event and ends the session.
        p.Do("wait 5");
        Assert.Contains("[flurry] event test update", p.Log);
        p.Do("tap Store", "wait 0.1");
        Assert.Contains("[flurry] event Store", p.Log);
        Assert.Contains("[flurry] session end", p.Log);
    }

    [Fact]
    public void ButtonSwingsCloudDriftsAndLoopsAndPaletteAndScaling()
    {
        var p = new Play().ToMenu();
        // Thirty samples 0.05 seconds apart cover 1.5 seconds of swing, which must stay within
        // ±5.01 degrees and pass ±4 both ways.
        var angles = Enumerable.Range(0, 30).Select(_ => { p.Do("wait 0.05"); return GameObject.Find("Play").transform.eulerAngles.z; }).ToList();
        Assert.All(angles, z => Assert.InRange(z, -5.01f, 5.01f));
        Assert.True(angles.Max() > 4 && angles.Min() < -4);

        // Eighteen samples half a second apart give seventeen steps: sixteen leftward steps
        // between 0.4 and 0.5, and exactly one jump of more than 3 where the cloud loops back.
        var cloud = Enumerable.Range(0, 18).Select(_ => { p.Do("wait 0.5"); return GameObject.Find("Cloud").transform.position.x; }).ToList();
        Assert.All(cloud, x => Assert.InRange(x, -3.5f, 3.5f));
        var steps = cloud.Zip(cloud.Skip(1), (a, b) => b - a).ToList();
        Assert.Equal(16, steps.Count(d => d > -0.5f && d < -0.4f));
        Assert.Single(steps, d => d > 3);

        var sprite = GameObject.Find("Title").GetComponent<tk2dSprite>();
        Utils.setSpriteColor(sprite, 3);
        // Palette index 3 sets the colour to (189, 0, 6) over 255.
        Assert.Equal((189 / 255f, 0f, 6 / 255f), (sprite.color.r, sprite.color.g, sprite.color.b));
        // getX and percY return 240 and 400 for inputs 240 and 400.
        Assert.Equal(240f, Utils.getX(240));
        Assert.Equal(400f, Utils.percY(400));
    }
}
