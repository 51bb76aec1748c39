// Stands in for NGUI's UIButtonColor and UIButton: a clickable control. OnPress/OnClick stand for the
// touch (the UI camera, or SendMessage("OnClick"), calls them); a click on an enabled button runs its
// onClick list with UIButton.current set to it.
using System.Collections.Generic;
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
    public enum State
    {
        Normal,
        Hover,
        Pressed,
        Disabled,
    }

    public Color disabledColor = Color.grey;

    [SerializeField]
    private Color mDefaultColor = Color.white;

    [SerializeField]
    private State mState = State.Normal;

    public Color defaultColor
    {
        get { return mDefaultColor; }
        set
        {
            mDefaultColor = value;
            if (mState != State.Disabled)
            {
                Tint();
            }
        }
    }

    public State state
    {
        get { return mState; }
        set
        {
            mState = value;
            Tint();
        }
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (mState != State.Disabled)
        {
            state = isPressed ? State.Pressed : State.Normal;
        }
    }

    private void Tint()
    {
        UIWidget w = GetComponent<UIWidget>();
        if (w != null)
        {
            w.color = mState == State.Disabled ? disabledColor : mDefaultColor;
        }
    }
}

public class UIButton : UIButtonColor
{
    /// <summary>The button whose onClick list is running.</summary>
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    [SerializeField]
    private string mNormalSprite;

    public bool isEnabled
    {
        get { return enabled && state != State.Disabled; }
        set
        {
            if (value)
            {
                if (state == State.Disabled)
                {
                    state = State.Normal;
                }
            }
            else
            {
                state = State.Disabled;
            }
        }
    }

    /// <summary>The sprite the button shows when idle; setting it shows it on the button's sprite.</summary>
    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            UISprite sprite = GetComponent<UISprite>();
            if (sprite != null)
            {
                sprite.spriteName = value;
            }
        }
    }

    public virtual void OnClick()
    {
        if (!isEnabled)
        {
            return;
        }
        UIButton previous = current;
        current = this;
        try
        {
            EventDelegate.Execute(onClick);
        }
        finally
        {
            current = previous;
        }
    }
}
