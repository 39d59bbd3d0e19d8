// Working replacement for the LeanTween tweening asset, written from the game's calls: tweens run
// in the engine's frame loop over their time (scaled game time), honour a delay, ping-pong loops
// (a loop goes to the target and back; -1 loops for ever) and onComplete, and end on their target
// value. Every ease type is linear.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only the one ease the game names exists here, whereas LeanTween's own LeanTweenType has many
/// more values.
/// </summary>
public enum LeanTweenType { easeInQuart }

public class LTBezierPath
{
    public Vector3[] pts;

    public LTBezierPath(Vector3[] pts) { this.pts = pts; }

    // The points are groups of four: start, first control, second control, end.
    internal Vector3 Point(float t)
    {
        int curves = Math.Max(1, pts.Length / 4);
        float scaled = Mathf.Clamp01(t) * curves;
        int i = Math.Min(curves - 1, (int)scaled);
        float u = scaled - i, v = 1 - u;
        Vector3 a = pts[i * 4], b = pts[i * 4 + 1], c = pts[i * 4 + 2], d = pts[i * 4 + 3];
        return a * (v * v * v) + b * (3 * v * v * u) + c * (3 * v * u * u) + d * (u * u * u);
    }
}

public class LTDescr
{
    internal GameObject target;
    internal float time, delay, passed;
    internal int loops;
    internal Func<Action<float>> begin;
    Action<float> apply;
    Action onComplete;
    bool completeOnStart;

    public LTDescr setDelay(float delay) { this.delay = delay; return this; }
    public LTDescr setLoopPingPong(int loops) { this.loops = loops <= 0 ? -1 : loops; return this; }
    public LTDescr setEase(LeanTweenType easeType) => this;
    public LTDescr setEaseInCubic() => this;
    public LTDescr setEaseOutCubic() => this;
    public LTDescr setEaseInOutCirc() => this;
    /// <summary>
    /// The flag is ignored, so an object moved along a path keeps its rotation; in LeanTween, true
    /// turns a 2D object to face the direction it travels.
    /// </summary>
    public LTDescr setOrientToPath2d(bool doesOrient2d) => this;
    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
    public LTDescr setOnCompleteOnStart(bool isOn) { completeOnStart = isOn; return this; }

    // Advances the tween; true once it has ended.
    internal bool Tick(float dt)
    {
        if (!target) return true;
        passed += dt;
        if (passed < delay) return false;
        if (apply == null)
        {
            apply = begin();
            if (completeOnStart) onComplete?.Invoke();
        }
        float t = passed - delay;
        if (loops == 0)
        {
            bool end = t >= time;
            apply(time <= 0 ? 1f : Mathf.Clamp01(t / time));
            if (end && !completeOnStart) onComplete?.Invoke();
            return end;
        }
        float leg = time <= 0 ? 0 : t / time;
        if (loops > 0 && leg >= 2 * loops)
        {
            apply(0f);
            if (!completeOnStart) onComplete?.Invoke();
            return true;
        }
        float phase = leg % 2f;
        apply(phase <= 1f ? phase : 2f - phase);
        return false;
    }
}

public static class LeanTween
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();

    static LeanTween()
    {
        Engine.AddFrameHook(Update);
        Engine.AddResetHook(tweens.Clear);
    }

    static void Update()
    {
        foreach (var tween in tweens.ToList())
            if (tween.Tick(Time.deltaTime)) tweens.Remove(tween);
    }

    /// <summary>
    /// Does nothing here, and the tween list grows as needed; in LeanTween, init sets aside room
    /// for that many tweens at once.
    /// </summary>
    public static void init(int maxSimultaneousTweens) { }

    static LTDescr Add(GameObject target, float time, Func<Action<float>> begin)
    {
        var tween = new LTDescr { target = target, time = time, begin = begin };
        tweens.Add(tween);
        return tween;
    }

    static Func<Action<float>> Lerp(Func<Vector3> get, Action<Vector3> set, Vector3 to) => () =>
    {
        Vector3 from = get();
        return t => set(Vector3.Lerp(from, to, t));
    };

    static Func<Action<float>> Fade(Func<Color> get, Action<Color> set, Color to, bool alphaOnly) => () =>
    {
        Color from = get();
        return t =>
        {
            Color c = get();
            c.a = Mathf.Lerp(from.a, to.a, t);
            if (!alphaOnly)
            {
                c.r = Mathf.Lerp(from.r, to.r, t);
                c.g = Mathf.Lerp(from.g, to.g, t);
                c.b = Mathf.Lerp(from.b, to.b, t);
            }
            set(c);
        };
    };

    // The colour a sprite object shows: its SpriteRenderer, else its UI graphic.
    static Func<Color> ColorOf(GameObject g) => () =>
        g.GetComponent<SpriteRenderer>() is SpriteRenderer s ? s.color : g.GetComponent<Graphic>()?.color ?? Color.white;

    static Action<Color> SetColorOf(GameObject g) => c =>
    {
        if (g.GetComponent<SpriteRenderer>() is SpriteRenderer s) s.color = c;
        else if (g.GetComponent<Graphic>() is Graphic gr) gr.color = c;
    };

    public static LTDescr alpha(GameObject gameObject, float to, float time) =>
        Add(gameObject, time, Fade(ColorOf(gameObject), SetColorOf(gameObject), new Color(0, 0, 0, to), true));

    public static LTDescr alpha(RectTransform rectTrans, float to, float time)
    {
        Graphic g = rectTrans.GetComponent<Graphic>();
        return Add(rectTrans.gameObject, time, Fade(() => g.color, c => g.color = c, new Color(0, 0, 0, to), true));
    }

    public static LTDescr alphaText(RectTransform rectTransform, float to, float time)
    {
        Text text = rectTransform.GetComponent<Text>();
        return Add(rectTransform.gameObject, time, Fade(() => text.color, c => text.color = c, new Color(0, 0, 0, to), true));
    }

    public static LTDescr textAlpha(RectTransform rectTransform, float to, float time) => alphaText(rectTransform, to, time);

    public static LTDescr color(GameObject gameObject, Color to, float time) =>
        Add(gameObject, time, Fade(ColorOf(gameObject), SetColorOf(gameObject), to, false));

    public static LTDescr color(RectTransform rectTrans, Color to, float time)
    {
        Graphic g = rectTrans.GetComponent<Graphic>();
        return Add(rectTrans.gameObject, time, Fade(() => g.color, c => g.color = c, to, false));
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        Transform t = gameObject.transform;
        return Add(gameObject, time, Lerp(() => t.localScale, v => t.localScale = v, to));
    }

    public static LTDescr scale(RectTransform rectTrans, Vector3 to, float time) => scale(rectTrans.gameObject, to, time);

    public static LTDescr rotateLocal(GameObject gameObject, Vector3 to, float time)
    {
        Transform t = gameObject.transform;
        return Add(gameObject, time, () =>
        {
            Vector3 e = t.localEulerAngles;
            var from = new Vector3(Signed(e.x), Signed(e.y), Signed(e.z));
            return k => t.localEulerAngles = Vector3.Lerp(from, to, k);
        });
    }

    static float Signed(float angle) => angle > 180f ? angle - 360f : angle;

    public static LTDescr move(GameObject gameObject, Vector3[] to, float time)
    {
        Transform t = gameObject.transform;
        var path = new LTBezierPath(to);
        return Add(gameObject, time, () => k => t.position = path.Point(k));
    }

    public static LTDescr move(RectTransform rectTrans, Vector3 to, float time) =>
        Add(rectTrans.gameObject, time, Lerp(() => rectTrans.anchoredPosition, v => rectTrans.anchoredPosition = v, to));

    public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time)
    {
        Transform t = gameObject.transform;
        return Add(gameObject, time, Lerp(() => t.localPosition, v => t.localPosition = v, to));
    }

    public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
    {
        Transform t = gameObject.transform;
        return Add(gameObject, time, () =>
        {
            float from = t.localPosition.y;
            return k => t.localPosition = new Vector3(t.localPosition.x, Mathf.Lerp(from, to, k), t.localPosition.z);
        });
    }

    public static void cancel(GameObject gameObject) => tweens.RemoveAll(tw => tw.target == (object)gameObject);

    public static bool isTweening(GameObject gameObject) => tweens.Any(tw => tw.target == (object)gameObject);

    public static bool isTweening(RectTransform rectTransform) => isTweening(rectTransform.gameObject);
}
