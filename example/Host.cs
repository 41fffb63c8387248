using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>Does the engine's part: runs frames and turns typed commands into input.</summary>
public class Host
{
    readonly TextWriter output;
    Vector3 mouse;

    public Host(string dataPath, TextWriter output)
    {
        this.output = output;
        Engine.Reset(dataPath, output, Levels.Build);
        Application.LoadLevel(0);
        Frame();
    }

    public void Run(TextReader input)
    {
        string line;
        while (!Engine.Quitting && (line = input.ReadLine()) != null) Command(line);
    }

    void Frame(bool down = false, bool held = false, bool up = false, bool back = false)
    {
        if (!Engine.Quitting) Engine.Frame(mouse, down, held, up, back);
    }

    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    public void Command(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#")) return;
        var target = w.Length > 1 ? GameObject.Find(w[1]) : null;
        switch (w[0])
        {
            case "wait":
                for (int i = (int)Math.Round(Number(w[1]) * 60); i > 0; i--) Frame();
                return;
            case "key":
                Frame(back: true);
                return;
            case "show":
                output.WriteLine(Show(w[1]));
                return;
            case "send":
                if (target == null) break;
                target.SendMessage(w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null);
                return;
            case "tap":
                if (target == null) break;
                mouse = Camera.main.WorldToScreenPoint(target.transform.position);
                if (OffScreen(mouse, w[1])) return;
                Frame(down: true);
                Frame(up: true);
                return;
            case "drag":
                if (target == null) break;
                var from = Camera.main.WorldToScreenPoint(target.transform.position);
                if (OffScreen(from, w[1])) return;
                var to = Camera.main.WorldToScreenPoint(new Vector3(Number(w[2]), Number(w[3])));
                mouse = from;
                Frame(down: true);
                for (int i = 1; i <= 30; i++)
                {
                    mouse = from + (to - from) * (i / 30f);
                    Frame(held: true);
                }
                Frame(up: true);
                return;
            default:
                output.WriteLine("unknown command: " + line);
                return;
        }
        output.WriteLine("no active object named " + (w.Length > 1 ? w[1] : "?"));
    }

    /// <summary>A finger touches only the screen: says so when the object's screen point p lies off it.</summary>
    bool OffScreen(Vector3 p, string name)
    {
        if (p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height) return false;
        output.WriteLine(name + " is off screen");
        return true;
    }

    /// <summary>One line: active or not, position, sprite name(s) and alpha, and what plays.</summary>
    static string Show(string name)
    {
        var o = Engine.FindAny(name);
        if (o == null) return name + ": none";
        var p = o.transform.position;
        var s = FormattableString.Invariant($"{name}: {(o.activeInHierarchy ? "active" : "inactive")} ({p.x:0.00}, {p.y:0.00})");
        var sprites = o.GetComponents<tk2dSprite>().ToList();
        if (sprites.Count > 0)
            s += " sprite " + string.Join(",", sprites.Select(x => x.CurrentSpriteName))
               + FormattableString.Invariant($" alpha {sprites[0].color.a:0.00}");
        if (o.audio != null) s += " audio " + (o.audio.isPlaying ? "playing" : "stopped");
        if (o.particleSystem != null) s += " particles " + (o.particleSystem.isPlaying ? "playing" : "stopped");
        var anim = o.GetComponent<tk2dSpriteAnimator>();
        if (anim != null) s += " animator " + (anim.Playing ? "playing " + anim.CurrentClip.name : "stopped");
        return s;
    }
}
