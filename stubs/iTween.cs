// Small working replacement for iTween, the tween library the scripts call: not iTween's code.
// It moves, scales, rotates and shakes an object over "time" on the engine's clock, honours
// "looptype" (none, loop, pingPong) and ends exactly on the target. Every ease type runs linearly.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
    public enum EaseType
    {
        linear,
        easeInBack,
        easeInBounce,
        easeInCubic,
        easeInOutBack,
        easeInOutBounce,
        easeInOutQuad
    }

    public enum LoopType
    {
        none,
        loop,
        pingPong
    }

    enum Kind
    {
        Move,
        Scale,
        Rotate,
        Shake
    }

    /// <summary>
    /// Tweens live in this static list and advance on the engine's tick, unlike iTween, which adds
    /// a component to the target for each tween.
    /// </summary>
    static readonly List<iTween> tweens = new List<iTween>();

    readonly GameObject target;
    readonly Kind kind;
    readonly Vector3 from, to;
    readonly float time;
    readonly LoopType loopType;
    float elapsed;
    bool paused;

    static iTween()
    {
        Engine.ticking += Tick;
    }

    iTween(GameObject target, Kind kind, Vector3 from, Vector3 to, Hashtable args)
    {
        this.target = target;
        this.kind = kind;
        this.from = from;
        this.to = to;
        // Only time and looptype are read from args; keys that iTween honours, such as delay or
        // oncomplete, are ignored. A missing time gives 1 second, as in iTween.
        time = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
        loopType = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 from = target.transform.position;
        Launch(target, Kind.Move, from, Axes(args, from), args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Vector3 from = target.transform.localScale;
        Launch(target, Kind.Scale, from, args.ContainsKey("scale") ? (Vector3)args["scale"] : Axes(args, from), args);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Vector3 from = target.transform.eulerAngles;
        Launch(target, Kind.Rotate, from, Axes(args, from), args);
    }

    public static void ShakePosition(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Shake, target.transform.position, (Vector3)args["amount"], args);
    }

    /// <summary>Stops every tween.</summary>
    public static void Stop()
    {
        tweens.Clear();
    }

    public static void Pause(GameObject target)
    {
        tweens.Where(t => t.target == target).ToList().ForEach(t => t.paused = true);
    }

    public static void Resume(GameObject target)
    {
        tweens.Where(t => t.target == target).ToList().ForEach(t => t.paused = false);
    }

    static Vector3 Axes(Hashtable args, Vector3 current)
    {
        return new Vector3(Axis(args, "x", current.x), Axis(args, "y", current.y), Axis(args, "z", current.z));
    }

    static float Axis(Hashtable args, string key, float current)
    {
        return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : current;
    }

    /// <summary>A new tween of a kind replaces the one of that kind already running on the object.</summary>
    static void Launch(GameObject target, Kind kind, Vector3 from, Vector3 to, Hashtable args)
    {
        tweens.RemoveAll(t => t.target == target && t.kind == kind);
        tweens.Add(new iTween(target, kind, from, to, args));
    }

    static void Tick(float dt)
    {
        foreach (iTween tween in tweens.ToArray())
        {
            if (tween.target.destroyed)
            {
                tweens.Remove(tween);
            }
            else if (!tween.paused && tween.target.activeInHierarchy)
            {
                tween.Advance(dt);
            }
        }
    }

    void Advance(float dt)
    {
        elapsed += dt;
        float t = time <= 0 ? 1f : elapsed / time;
        if (t >= 1f)
        {
            if (loopType == LoopType.none)
            {
                tweens.Remove(this);
                t = 1f;
            }
            else if (loopType == LoopType.loop)
            {
                t %= 1f;
            }
            else
            {
                t %= 2f;
                t = t > 1f ? 2f - t : t;
            }
        }
        Apply(t);
    }

    void Apply(float t)
    {
        switch (kind)
        {
            case Kind.Move:
                target.transform.position = Vector3.Lerp(from, to, t);
                break;
            case Kind.Scale:
                target.transform.localScale = Vector3.Lerp(from, to, t);
                break;
            case Kind.Rotate:
                target.transform.eulerAngles = Vector3.Lerp(from, to, t);
                break;
            case Kind.Shake:
                float strength = 1f - t;
                target.transform.position = from + new Vector3(to.x * Random.Range(-1f, 1f), to.y * Random.Range(-1f, 1f), 0) * strength;
                break;
        }
    }
}
