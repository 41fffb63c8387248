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

    /// <summary>Billing's paid answer, which only test code can give: raises the success event.</summary>
    public static void Paid(string productId)
    {
        var handlers = (Action<GooglePurchase>)typeof(GoogleIABManager)
            .GetField("purchaseSucceededEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        handlers?.Invoke(new GooglePurchase { productId = productId });
    }

    public static bool Locked(string kind, int item) => PlayerPrefsX.GetBool(kind + "_" + item + "_LOCKED", true);
}
