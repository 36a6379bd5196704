// Stands in for NGUI's tweens (UITweener, TweenPosition/Alpha/Scale/Rotation/Color/Width/FillAmount, UIPlayTween, UISpriteAnimation): values really move over frames and onFinished fires.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tween components move a value from `from` to `to` over frames. DoUpdate advances a 0..1 factor
/// by delta time over duration, wraps or reverses it for Loop and PingPong, and hands the eased
/// factor to each subclass's OnUpdate, which writes a transform or widget property. A Once tween
/// then disables itself and runs onFinished. Begin&lt;T&gt; reuses or adds the component and resets
/// it, and each subclass's Begin then fills from and to. UIPlayTween fires its onFinished when the
/// last of its group finishes, and UISpriteAnimation steps a sprite's name through a frame list.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
    public enum Style { Once, Loop, PingPong }

    /// <summary>The tween whose onFinished is running.</summary>
    public static UITweener current;

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public bool ignoreTimeScale = true;
    public float delay;
    public float duration = 1f;
    public bool steeperCurves;
    public int tweenGroup;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    public GameObject eventReceiver;
    public string callWhenFinished;

    bool mStarted;
    float mStartTime;
    float mDuration;
    float mAmountPerDelta = 1000f;
    float mFactor;

    public float amountPerDelta
    {
        get
        {
            if (duration == 0f) return 1000f;
            if (mDuration != duration) { mDuration = duration; mAmountPerDelta = Mathf.Abs(1f / duration) * M.Sign(mAmountPerDelta); }
            return mAmountPerDelta;
        }
    }
    /// <summary>Where the tween is, 0 (from) .. 1 (to).</summary>
    public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); } }
    /// <summary>+1 while playing forward, -1 in reverse.</summary>
    public int direction { get { return amountPerDelta < 0f ? -1 : 1; } }

    protected virtual void Start() { DoUpdate(); }
    void Reset() { if (!mStarted) { SetStartToCurrentValue(); SetEndToCurrentValue(); } }
    void Update() { DoUpdate(); }

    /// <summary>Advances the factor by the frame's delta time / duration (after the delay), samples, and at the end (Once) disables itself and fires onFinished.</summary>
    protected void DoUpdate()
    {
        // Scaled Time.deltaTime is used whatever ignoreTimeScale says, unlike NGUI, which takes
        // unscaled time when it is set.
        float delta = Time.deltaTime;
        float time = Time.time;
        if (!mStarted) { delta = 0; mStarted = true; mStartTime = time + delay; }
        if (time < mStartTime) return;
        mFactor += (duration == 0f) ? 1f : amountPerDelta * delta;
        if (style == Style.Loop) { if (mFactor > 1f) mFactor -= M.Floor(mFactor); }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f) { mFactor = 1f - (mFactor - M.Floor(mFactor)); mAmountPerDelta = -mAmountPerDelta; }
            else if (mFactor < 0f) { mFactor = -mFactor; mFactor -= M.Floor(mFactor); mAmountPerDelta = -mAmountPerDelta; }
        }
        if (style == Style.Once && (duration == 0f || mFactor > 1f || mFactor < 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
            if (current != this)
            {
                var before = current;
                current = this;
                try
                {
                    if (onFinished != null)
                    {
                        var list = new List<EventDelegate>(onFinished);
                        onFinished.RemoveAll(d => d != null && d.oneShot);
                        EventDelegate.Execute(list);
                    }
                    if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
                }
                finally { current = before; }
            }
        }
        else Sample(mFactor, false);
    }

    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }
    public void SetOnFinished(EventDelegate del) { EventDelegate.Set(onFinished, del); }
    public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }
    public void AddOnFinished(EventDelegate del) { EventDelegate.Add(onFinished, del); }
    public void RemoveOnFinished(EventDelegate del) { if (onFinished != null) onFinished.Remove(del); }

    void OnDisable() { mStarted = false; }

    /// <summary>Applies the eased value for a factor.</summary>
    public void Sample(float factor, bool isFinished)
    {
        // steeperCurves is not applied here, unlike NGUI, which squares the value for the ease
        // methods when it is set.
        float val = Mathf.Clamp01(factor);
        if (method == Method.EaseIn) val = 1f - M.Sin(0.5f * Mathf.PI * (1f - val));
        else if (method == Method.EaseOut) val = M.Sin(0.5f * Mathf.PI * val);
        else if (method == Method.EaseInOut) { const float pi2 = Mathf.PI * 2f; val = val - M.Sin(val * pi2) / pi2; }
        else if (method == Method.BounceIn) val = Bounce(val);
        else if (method == Method.BounceOut) val = 1f - Bounce(1f - val);
        OnUpdate(val, isFinished);
    }
    static float Bounce(float val)
    {
        if (val < 0.363636f) val = 7.5685f * val * val;
        else if (val < 0.727272f) val = 7.5625f * (val -= 0.545454f) * val + 0.75f;
        else if (val < 0.90909f) val = 7.5625f * (val -= 0.818181f) * val + 0.9375f;
        else val = 7.5625f * (val -= 0.9545454f) * val + 0.984375f;
        return val;
    }

    public void Play() { Play(true); }
    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }
    /// <summary>Plays towards `to` (forward) or `from`, enabling the tween so that it moves each frame.</summary>
    public virtual void Play(bool forward)
    {
        mAmountPerDelta = Mathf.Abs(amountPerDelta);
        if (!forward) mAmountPerDelta = -mAmountPerDelta;
        if (!enabled) { enabled = true; mStarted = false; }
        DoUpdate();
    }
    /// <summary>Back to the start of the current direction (factor 0 forward, 1 reverse), restarting the delay.</summary>
    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = amountPerDelta < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }
    public void Toggle() { if (mFactor > 0f) mAmountPerDelta = -amountPerDelta; else mAmountPerDelta = Mathf.Abs(amountPerDelta); enabled = true; }

    protected abstract void OnUpdate(float factor, bool isFinished);

    /// <summary>Adds (or reuses) a tween of type T on `go`, reset and playing forward over `duration`.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp != null && comp.tweenGroup != 0)
        {
            comp = null;
            foreach (var t in go.GetComponents<T>()) if (t != null && t.tweenGroup == 0) { comp = t; break; }
        }
        if (comp == null) comp = go.AddComponent<T>();
        comp.mStarted = false;
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mAmountPerDelta = Mathf.Abs(comp.amountPerDelta);
        comp.style = Style.Once;
        comp.eventReceiver = null;
        comp.callWhenFinished = null;
        comp.enabled = true;
        return comp;
    }

    public virtual void SetStartToCurrentValue() { }
    public virtual void SetEndToCurrentValue() { }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;
    public bool worldSpace;

    /// <summary>The moved transform's position (local, or world when worldSpace).</summary>
    public Vector3 value
    {
        get { return worldSpace ? transform.position : transform.localPosition; }
        set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
    }
    protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos) { return Begin(go, duration, pos, false); }
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos, bool worldSpace)
    {
        var comp = Begin<TweenPosition>(go, duration);
        comp.worldSpace = worldSpace;
        comp.from = comp.value;
        comp.to = pos;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}

public class TweenAlpha : UITweener
{
    [Range(0f, 1f)] public float from = 1f;
    [Range(0f, 1f)] public float to = 1f;

    /// <summary>The alpha of the UIRect on the object (widget or panel); 1 if there is none.</summary>
    public float value
    {
        get { var r = GetComponent<UIRect>(); return r != null ? r.alpha : 1f; }
        set { var r = GetComponent<UIRect>(); if (r != null) r.alpha = value; }
    }
    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        var comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;
    public bool updateTable;

    public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }
    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from * (1f - factor) + to * factor;
        if (updateTable) { var t = NGUITools.FindInParents<UITable>(gameObject); if (t != null) t.repositionNow = true; }
    }
    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        var comp = Begin<TweenScale>(go, duration);
        comp.from = comp.value; comp.to = scale;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;
    public bool quaternionLerp;

    /// <summary>Euler angles, lerped component by component (so 0..360 really turns once).</summary>
    public Quaternion value { get { return transform.localRotation; } set { transform.localRotation = value; } }
    protected override void OnUpdate(float factor, bool isFinished)
    {
        // quaternionLerp is ignored, so the Euler angles are always lerped; NGUI slerps between
        // the two rotations when it is set.
        value = Quaternion.Euler(new Vector3(Mathf.Lerp(from.x, to.x, factor), Mathf.Lerp(from.y, to.y, factor), Mathf.Lerp(from.z, to.z, factor)));
    }
    public static TweenRotation Begin(GameObject go, float duration, Quaternion rot)
    {
        var comp = Begin<TweenRotation>(go, duration);
        comp.from = comp.value.eulerAngles; comp.to = rot.eulerAngles;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
    public override void SetStartToCurrentValue() { from = value.eulerAngles; }
    public override void SetEndToCurrentValue() { to = value.eulerAngles; }
}

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    /// <summary>The colour of the widget on the object.</summary>
    public Color value
    {
        get { var w = GetComponent<UIWidget>(); return w != null ? w.color : Color.white; }
        set { var w = GetComponent<UIWidget>(); if (w != null) w.color = value; }
    }
    protected override void OnUpdate(float factor, bool isFinished) { value = Color.Lerp(from, to, factor); }
    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        var comp = Begin<TweenColor>(go, duration);
        comp.from = comp.value; comp.to = color;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}

public class TweenWidth : UITweener
{
    public int from = 100;
    public int to = 100;
    public bool updateTable;

    public int value { get { var w = GetComponent<UIWidget>(); return w != null ? w.width : 0; } set { var w = GetComponent<UIWidget>(); if (w != null) w.width = value; } }
    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.RoundToInt(from * (1f - factor) + to * factor); }
    public static TweenWidth Begin(UIWidget widget, float duration, int width)
    {
        var comp = Begin<TweenWidth>(widget.gameObject, duration);
        comp.from = widget.width; comp.to = width;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}

public class TweenFillAmount : UITweener
{
    [Range(0f, 1f)] public float from = 1f;
    [Range(0f, 1f)] public float to = 1f;

    public float value { get { var s = GetComponent<UIBasicSprite>(); return s != null ? s.fillAmount : 1f; } set { var s = GetComponent<UIBasicSprite>(); if (s != null) s.fillAmount = value; } }
    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }
    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}

public class UIPlayTween : MonoBehaviour
{
    public static UIPlayTween current;

    public GameObject tweenTarget;
    public int tweenGroup;
    public bool includeChildren;
    public bool resetOnPlay;
    public bool resetIfDisabled;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    int mActive;

    /// <summary>Plays every tween of tweenGroup on the target (and its children when includeChildren); onFinished fires when all have finished.</summary>
    public void Play(bool forward)
    {
        var go = tweenTarget == null ? gameObject : tweenTarget;
        // An inactive target is switched on and played here, whereas NGUI by default returns
        // without playing unless ifDisabledOnPlay asks it to enable the target.
        if (!go.activeInHierarchy) go.SetActive(true);
        var tweens = includeChildren ? go.GetComponentsInChildren<UITweener>(true) : go.GetComponents<UITweener>();
        mActive = 0;
        foreach (var tw in tweens)
        {
            if (tw.tweenGroup != tweenGroup) continue;
            ++mActive;
            if (resetOnPlay || (resetIfDisabled && !tw.enabled)) { tw.Play(forward); tw.ResetToBeginning(); }
            EventDelegate.Add(tw.onFinished, OnTweenFinished, true);
            tw.Play(forward);
        }
    }
    void OnTweenFinished()
    {
        if (--mActive > 0) return;
        mActive = 0;
        var prev = current; current = this;
        try { EventDelegate.Execute(onFinished); } finally { current = prev; }
    }
    void OnClick() { if (enabled) Play(true); }
}

public class UISpriteAnimation : MonoBehaviour
{
    [SerializeField] protected int mFPS = 30;
    [SerializeField] protected string mPrefix = "";
    [SerializeField] protected bool mLoop = true;
    [SerializeField] protected bool mSnap = true;
    /// <summary>The sprite names the animation steps through (NGUI reads them from the atlas by prefix; here the game or host fills them).</summary>
    public List<string> frames = new List<string>();
    protected float mDelta;
    protected int mIndex;
    protected bool mActive = true;

    public int frameIndex { get { return mIndex; } set { mIndex = value; } }
    public int framesPerSecond { get { return mFPS; } set { mFPS = value; } }
    public string namePrefix { get { return mPrefix; } set { if (mPrefix != value) { mPrefix = value; RebuildSpriteList(); } } }
    public bool loop { get { return mLoop; } set { mLoop = value; } }
    public bool isPlaying { get { return mActive; } }

    protected virtual void Start() { RebuildSpriteList(); }
    /// <summary>Steps the sprite's name through the frames at framesPerSecond.</summary>
    protected virtual void Update()
    {
        if (!mActive || frames.Count < 2 || mFPS <= 0) return;
        mDelta += Time.deltaTime;
        float rate = 1f / mFPS;
        while (rate < mDelta)
        {
            mDelta = rate > 0f ? mDelta - rate : 0f;
            if (++mIndex >= frames.Count) { mIndex = 0; mActive = mLoop; }
            if (mActive) Show();
        }
    }
    /// <summary>Frames: the atlas's sprites named with the prefix, sorted (when the sprite has an atlas that lists them).</summary>
    public void RebuildSpriteList()
    {
        var sprite = GetComponent<UISprite>();
        if (sprite == null || sprite.atlas == null) return;
        var list = new List<string>();
        foreach (var n in sprite.atlas.GetListOfSprites()) if (string.IsNullOrEmpty(mPrefix) || n.StartsWith(mPrefix)) list.Add(n);
        list.Sort();
        // When no atlas sprite matches the prefix, the frames already in the list are kept,
        // whereas NGUI would be left with an empty list.
        if (list.Count > 0) frames = list;
    }
    public void Play() { mActive = true; }
    public void Pause() { mActive = false; }
    public void ResetToBeginning() { mActive = true; mIndex = 0; Show(); }
    void Show()
    {
        var sprite = GetComponent<UISprite>();
        // mSnap is ignored here, while NGUI calls MakePixelPerfect on each shown frame when it is
        // set.
        if (sprite != null && mIndex >= 0 && mIndex < frames.Count) sprite.spriteName = frames[mIndex];
    }
}

static class M
{
    public static float Sin(float f) { return (float)System.Math.Sin(f); }
    public static float Sign(float f) { return f >= 0f ? 1f : -1f; }
    public static float Floor(float f) { return (float)System.Math.Floor(f); }
}
