// Stands in for NGUI's UIToggle: a check box or radio option. A click flips the value; toggles sharing
// a non-zero group are exclusive. Every change runs onChange with UIToggle.current set to the toggle.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    public static List<UIToggle> list = new List<UIToggle>();

    public static UIToggle current;

    public int group = 0;

    /// <summary>The value the toggle takes (and announces) when it starts.</summary>
    public bool startsActive = false;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    private bool mIsActive;

    public bool value
    {
        get { return mIsActive; }
        set { Set(value); }
    }

    private void OnEnable()
    {
        list.Add(this);
    }

    private void OnDisable()
    {
        list.Remove(this);
    }

    private void Start()
    {
        if (startsActive)
        {
            value = true;
        }
    }

    public void OnClick()
    {
        if (!enabled || (mIsActive && group != 0))
        {
            return;
        }
        value = !value;
    }

    private void Set(bool state)
    {
        if (mIsActive == state)
        {
            return;
        }
        if (state && group != 0)
        {
            foreach (UIToggle other in list.ToArray())
            {
                if (other != this && other.group == group && other.mIsActive)
                {
                    other.Change(false);
                }
            }
        }
        Change(state);
    }

    private void Change(bool state)
    {
        mIsActive = state;
        UIToggle previous = current;
        current = this;
        try
        {
            EventDelegate.Execute(onChange);
        }
        finally
        {
            current = previous;
        }
    }
}
