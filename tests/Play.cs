using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One run of the game through the example's host, as a fresh process would start it.</summary>
public sealed class Play
{
    readonly StringWriter output = new StringWriter();
    readonly Host host;
    public readonly string Data;

    public Play(string data = null)
    {
        Data = data ?? Path.Combine(Path.GetTempPath(), "nugget-tests", Guid.NewGuid().ToString("N"));
        foreach (var f in typeof(GameManager).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
            if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, null);
        foreach (var f in typeof(GoogleIABManager).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
            f.SetValue(null, null);
        host = new Host(Data, output);
    }

    public Play Do(params string[] commands)
    {
        foreach (var c in commands) host.Command(c);
        Xunit.Assert.DoesNotContain("Exception in", Log);
        return this;
    }

    public string Log => output.ToString();
    public int Count(string text) => Log.Split('\n').Count(l => l.Contains(text));

    public string Show(string name)
    {
        host.Command("show " + name);
        return Log.TrimEnd().Split('\n').Last();
    }

    /// <summary>From launch to the menu.</summary>
    public Play ToMenu() => Do("wait 4");

    /// <summary>From launch to the cutting level with the given character (Selectchez, SelectChicken, SelectVagetable).</summary>
    public Play ToCutting(string character) => ToMenu().Do("tap Play", "wait 2", "tap " + character, "wait 1.5");

    /// <summary>Meat to the blender and pressed, green bowl, pepper, salt, spoon.</summary>
    public static readonly string[] CuttingSteps = { "tap Meet", "wait 3", "tap Press", "wait 3", "tap BowlGreen", "wait 2", "tap Peeper", "wait 3", "tap Salt", "wait 4", "tap Spoon", "wait 4" };

    public Play ToTray() => ToCutting("SelectChicken").Do(CuttingSteps).Do("tap Forward", "wait 0.2");

    /// <summary>Both bowls tipped, the spoon spreads, the shape chosen (FirstShapeSelect, SecondShapeSelect, thirdShapeSelect).</summary>
    public Play TrayUntilShapes() => Do("tap BowlUpper", "wait 1.5", "tap BowelChicken", "wait 1.5", "wait 4");

    public Play ToMixing(string shape) => ToTray().TrayUntilShapes()
        .Do("tap " + shape, "wait 0.1", "tap ShapeCutt", "tap ShapeCutt1", "tap ShapeCutt2", "wait 1", "tap Forward", "wait 0.2");

    public Play MixingSteps() => Do("tap Egg", "wait 1.2", "tap Grander", "wait 6.5", "tap Corn", "wait 4.5");

    public Play ToDipping(string shape) => ToMixing(shape).MixingSteps().Do("tap Forward", "wait 0.2");

    public Play ToFrying(string shape) => ToDipping(shape).Do("tap Nugget1", "wait 4.5", "tap Nugget2", "wait 4.5", "tap Nugget3", "wait 5", "tap Forward", "wait 0.2");

    public Play ToToppings() => ToFrying("FirstShapeSelect")
        .Do("tap OvenButton", "wait 0.1", "tap Nuggetboil1", "tap Nuggetboil2", "tap Nuggetboil3", "wait 5", "tap Forward", "wait 0.2");

    public string Level => Log.Substring(Log.LastIndexOf("level ")).Split('\n')[0];

    /// <summary>Billing's paid answer, which only test code can give: raises the success event.</summary>
    public static void Paid(string productId)
    {
        var handlers = (Action<GooglePurchase>)typeof(GoogleIABManager)
            .GetField("purchaseSucceededEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        handlers?.Invoke(new GooglePurchase { productId = productId });
    }

    public static bool Locked(string kind, int item) => PlayerPrefsX.GetBool(kind + "_" + item + "_LOCKED", true);
}
