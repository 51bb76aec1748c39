// Stands in for NGUI's EventDelegate: a callback held in a list (UIButton.onClick, UIToggle.onChange,
// UITweener.onFinished ...) that the widget runs with Execute when its event happens. One set in a
// prefab names its target script and method (mTarget, mMethodName), as the inspector sets them; it is
// copied with its object, and binds to the copy's method when first run.
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EventDelegate
{
    public delegate void Callback();

    [NonSerialized]
    private Callback mCallback;

    [SerializeField]
    private MonoBehaviour mTarget;

    [SerializeField]
    private string mMethodName;

    public EventDelegate(Callback call)
    {
        mCallback = call;
    }

    public bool Execute()
    {
        if (mCallback == null && mTarget != null && !string.IsNullOrEmpty(mMethodName))
        {
            mCallback = (Callback)Delegate.CreateDelegate(typeof(Callback), mTarget, mMethodName);
        }
        if (mCallback == null)
        {
            return false;
        }
        mCallback();
        return true;
    }

    public override bool Equals(object obj)
    {
        if (obj is Callback)
        {
            return mCallback != null && mCallback.Equals(obj);
        }
        EventDelegate other = obj as EventDelegate;
        return other != null && Equals(mCallback, other.mCallback);
    }

    public override int GetHashCode()
    {
        return mCallback != null ? mCallback.GetHashCode() : 0;
    }

    /// <summary>Adds the callback once: a callback already in the list is not added again.</summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        if (list == null || callback == null)
        {
            return null;
        }
        foreach (EventDelegate del in list)
        {
            if (del.Equals(callback))
            {
                return del;
            }
        }
        EventDelegate added = new EventDelegate(callback);
        list.Add(added);
        return added;
    }

    public static void Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null)
        {
            return;
        }
        list.Clear();
        Add(list, callback);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null)
        {
            return false;
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] != null && list[i].Equals(callback))
            {
                list.RemoveAt(i);
                return true;
            }
        }
        return false;
    }

    /// <summary>Runs every delegate of the list in order; a callback may add to or remove from the list.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        EventDelegate[] copy = list.ToArray();
        foreach (EventDelegate del in copy)
        {
            if (del == null)
            {
                continue;
            }
            del.Execute();
        }
    }
}
