// Stands in for NGUI's UIEventTrigger and UIEventListener: components that hand the touch events of
// their object (press, release, click, drag over/out/end) to delegate lists or to plain delegates.
// The UI camera, or SendMessage, calls the On... methods.
using System.Collections.Generic;
using UnityEngine;

public class UIEventTrigger : MonoBehaviour
{
    public static UIEventTrigger current;

    public List<EventDelegate> onPress = new List<EventDelegate>();

    public List<EventDelegate> onRelease = new List<EventDelegate>();

    public List<EventDelegate> onClick = new List<EventDelegate>();

    public List<EventDelegate> onDragOver = new List<EventDelegate>();

    public List<EventDelegate> onDragOut = new List<EventDelegate>();

    public List<EventDelegate> onDragEnd = new List<EventDelegate>();

    public void OnPress(bool pressed)
    {
        Run(pressed ? onPress : onRelease);
    }

    public void OnClick()
    {
        Run(onClick);
    }

    public void OnDragOver()
    {
        Run(onDragOver);
    }

    public void OnDragOut()
    {
        Run(onDragOut);
    }

    public void OnDragEnd()
    {
        Run(onDragEnd);
    }

    private void Run(List<EventDelegate> list)
    {
        if (!enabled)
        {
            return;
        }
        UIEventTrigger previous = current;
        current = this;
        try
        {
            EventDelegate.Execute(list);
        }
        finally
        {
            current = previous;
        }
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    public void OnClick()
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }

    /// <summary>The listener of the object, added when it has none.</summary>
    public static UIEventListener Get(GameObject go)
    {
        return NGUITools.AddMissingComponent<UIEventListener>(go);
    }
}
