// Stand-in for the iTween tween library, a small working replacement: MoveTo, RotateTo and ScaleTo
// move a transform's value from where it is to the target over a time (or at a speed) with an ease
// curve, loop or ping-pong, and send oncomplete by name at the end. Keys are read in any case.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

/// <summary>
/// Tweens a GameObject's world position, euler angles or local scale toward x, y, z targets through
/// an added component, then sends oncomplete by name.
/// </summary>
public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInSine, easeOutExpo, easeOutBounce, easeInOutBack, easeOutBack }
    public enum LoopType { none, loop, pingPong }

    string kind, oncomplete;
    Hashtable args;
    GameObject oncompleteTarget;
    Vector3 from, to;
    bool[] axes;
    float time, elapsed;
    EaseType ease;
    LoopType loop;
    bool forward = true, stopped;

    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, "move");
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, "rotate");
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, "scale");

    public static void Stop(GameObject target)
    {
        foreach (var t in target.GetComponents<iTween>()) t.End();
    }

    void End() { stopped = true; Destroy(this); }

    static void Launch(GameObject target, Hashtable args, string kind)
    {
        // A script that asks every frame for the tween already running gets that one going on; any
        // other tween of the same kind replaces the running one.
        foreach (var old in target.GetComponents<iTween>().Where(t => t.kind == kind && !t.stopped))
        {
            if (old.args.Count == args.Count && args.Keys.Cast<object>().All(k => Equals(old.args[k], args[k]))) return;
            old.End();
        }
        var t = target.AddComponent<iTween>();
        t.kind = kind;
        t.args = args;
        t.from = t.Value;
        // Here only position and x, y, z set the goal for all three kinds, while iTween's own
        // RotateTo and ScaleTo take rotation and scale keys; keys such as delay and islocal are
        // ignored.
        var goal = args.ContainsKey("position") ? (Vector3)args["position"] : t.from;
        t.axes = new[] { args.ContainsKey("x") || args.ContainsKey("position"), args.ContainsKey("y") || args.ContainsKey("position"), args.ContainsKey("z") || args.ContainsKey("position") };
        t.to = new Vector3(Number(args, "x", goal.x), Number(args, "y", goal.y), Number(args, "z", goal.z));
        float distance = (t.to - t.from).magnitude;
        t.time = args.ContainsKey("speed") ? distance / Number(args, "speed", 1) : Number(args, "time", 1);
        t.ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.easeOutExpo;
        t.loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
        t.oncomplete = args["oncomplete"] as string;
        t.oncompleteTarget = args["oncompletetarget"] as GameObject ?? target;
    }

    static float Number(Hashtable args, string key, float otherwise) =>
        args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    Vector3 Value
    {
        get => kind == "move" ? transform.position : kind == "rotate" ? transform.eulerAngles : transform.localScale;
        set
        {
            if (kind == "move") transform.position = value;
            else if (kind == "rotate") transform.eulerAngles = value;
            else transform.localScale = value;
        }
    }

    void Update()
    {
        if (stopped) return;
        elapsed += Time.deltaTime;
        float p = time <= 0 ? 1 : Math.Min(1, elapsed / time);
        float e = Ease(ease, forward ? p : 1 - p);
        var now = Value;
        var next = from + (to - from) * e;
        Value = new Vector3(axes[0] ? next.x : now.x, axes[1] ? next.y : now.y, axes[2] ? next.z : now.z);
        if (p < 1) return;
        elapsed = 0;
        if (loop == LoopType.pingPong) forward = !forward;
        if (loop != LoopType.none) return;
        End();
        if (oncomplete != null) oncompleteTarget.SendMessage(oncomplete);
    }

    /// <summary>
    /// iTween has many more ease types; only these five are shaped here, and linear falls through
    /// to the default.
    /// </summary>
    static float Ease(EaseType type, float t)
    {
        const float s = 1.70158f;
        switch (type)
        {
            case EaseType.easeInSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
            case EaseType.easeOutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
            case EaseType.easeOutBack: t -= 1; return t * t * ((s + 1) * t + s) + 1;
            case EaseType.easeInOutBack:
                const float s2 = s * 1.525f;
                t *= 2;
                if (t < 1) return 0.5f * t * t * ((s2 + 1) * t - s2);
                t -= 2; return 0.5f * (t * t * ((s2 + 1) * t + s2) + 2);
            case EaseType.easeOutBounce:
                if (t < 1 / 2.75f) return 7.5625f * t * t;
                if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
            default: return t;
        }
    }
}
