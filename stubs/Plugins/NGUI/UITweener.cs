// Stands in for NGUI's UITweener and its tweens (position, alpha, scale, colour, rotation, transform):
// while enabled, a tweener moves its factor from 0 to 1 (forward) or back (reverse) over duration
// seconds, one step per Update, applies the eased factor to what it animates, and at the end disables
// itself and runs onFinished with UITweener.current set to it.
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method
    {
        Linear,
        EaseIn,
        EaseOut,
        EaseInOut,
    }

    public static UITweener current;

    public Method method = Method.Linear;

    public float duration = 1f;

    /// <summary>Steps by real time rather than game time, so a paused game still animates.</summary>
    public bool ignoreTimeScale = true;

    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private float mFactor = 0f;

    private Direction mDirection = Direction.Forward;

    public float tweenFactor
    {
        get { return mFactor; }
        set { mFactor = Mathf.Clamp01(value); }
    }

    protected virtual void Update()
    {
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        float step = duration > 0f ? delta / duration : 1f;
        mFactor += (int)mDirection * step;
        if (mDirection == Direction.Forward ? mFactor >= 1f : mFactor <= 0f)
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
            UITweener previous = current;
            current = this;
            try
            {
                EventDelegate.Execute(onFinished);
            }
            finally
            {
                current = previous;
            }
            return;
        }
        Sample(mFactor, false);
    }

    public void Play(bool forward)
    {
        mDirection = forward ? Direction.Forward : Direction.Reverse;
        enabled = true;
    }

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    /// <summary>Puts the tween back at the start of its direction: 0 when it plays forward, 1 in reverse.</summary>
    public void ResetToBeginning()
    {
        mFactor = mDirection == Direction.Reverse ? 1f : 0f;
        Sample(mFactor, false);
    }

    public void Sample(float factor, bool isFinished)
    {
        float t = Mathf.Clamp01(factor);
        switch (method)
        {
            case Method.EaseIn:
                t = t * t;
                break;
            case Method.EaseOut:
                t = 1f - (1f - t) * (1f - t);
                break;
            case Method.EaseInOut:
                t = t * t * (3f - 2f * t);
                break;
        }
        OnUpdate(t, isFinished);
    }

    public void SetOnFinished(EventDelegate.Callback del)
    {
        EventDelegate.Set(onFinished, del);
    }

    public void AddOnFinished(EventDelegate.Callback del)
    {
        EventDelegate.Add(onFinished, del);
    }

    /// <summary>Applies the eased factor (0 at from, 1 at to).</summary>
    protected abstract void OnUpdate(float factor, bool isFinished);

    /// <summary>The object's tween of type T (added when missing), set to play forward from 0 over duration.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            comp = go.AddComponent<T>();
        }
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mDirection = Direction.Forward;
        comp.enabled = true;
        return comp;
    }

    /// <summary>Ends a zero-length tween at once.</summary>
    protected static void EndIfInstant(UITweener tween)
    {
        if (tween.duration <= 0f)
        {
            tween.Sample(1f, true);
            tween.mFactor = 1f;
            tween.enabled = false;
        }
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;

    public Vector3 to;

    public Vector3 value
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Vector3.Lerp(from, to, factor);
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = comp.value;
        comp.to = pos;
        EndIfInstant(comp);
        return comp;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;

    public Vector3 to = Vector3.one;

    public Vector3 value
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Vector3.Lerp(from, to, factor);
    }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = comp.value;
        comp.to = scale;
        EndIfInstant(comp);
        return comp;
    }
}

public class TweenRotation : UITweener
{
    /// <summary>Euler angles of the start.</summary>
    public Vector3 from;

    /// <summary>Euler angles of the end.</summary>
    public Vector3 to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, factor));
    }
}

/// <summary>Tweens the alpha of the widget or panel on the object.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;

    public float to = 1f;

    public float value
    {
        get
        {
            UIRect rect = GetComponent<UIRect>();
            return rect != null ? rect.alpha : 1f;
        }
        set
        {
            UIRect rect = GetComponent<UIRect>();
            if (rect != null)
            {
                rect.alpha = value;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.Lerp(from, to, factor);
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        EndIfInstant(comp);
        return comp;
    }
}

/// <summary>Tweens the colour of the widget on the object.</summary>
public class TweenColor : UITweener
{
    public Color from = Color.white;

    public Color to = Color.white;

    public Color value
    {
        get
        {
            UIWidget w = GetComponent<UIWidget>();
            return w != null ? w.color : Color.white;
        }
        set
        {
            UIWidget w = GetComponent<UIWidget>();
            if (w != null)
            {
                w.color = value;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Color.Lerp(from, to, factor);
    }

    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        TweenColor comp = Begin<TweenColor>(go, duration);
        comp.from = comp.value;
        comp.to = color;
        EndIfInstant(comp);
        return comp;
    }
}

/// <summary>Moves, turns and scales the object from one transform's place to another's.</summary>
public class TweenTransform : UITweener
{
    public Transform from;

    public Transform to;

    private Vector3 mStartPos;

    private Quaternion mStartRot;

    private Vector3 mStartScale;

    private bool mHasStart;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (to == null)
        {
            return;
        }
        Transform t = transform;
        if (from == null && !mHasStart)
        {
            mHasStart = true;
            mStartPos = t.position;
            mStartRot = t.rotation;
            mStartScale = t.localScale;
        }
        Vector3 pos = from != null ? from.position : mStartPos;
        Quaternion rot = from != null ? from.rotation : mStartRot;
        Vector3 scale = from != null ? from.localScale : mStartScale;
        t.position = Vector3.Lerp(pos, to.position, factor);
        t.rotation = Quaternion.Slerp(rot, to.rotation, factor);
        t.localScale = Vector3.Lerp(scale, to.localScale, factor);
    }
}
