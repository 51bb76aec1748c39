/*
 * Forwards press and release of its object to ancestors as OnItemPress and OnItemRelease, passing
 * itself so receivers can read index, but only while pressable is set. Events are wired in Awake
 * and the flag is checked on each event, so it can be toggled later.
 */
using UnityEngine;

public class UIRolTipsHelper:MonoBehaviour
{
    public int index;
    public bool pressable=false;

    void Awake()
    {
        InitPress();
    }

    void InitPress()
    {
        var trigger = NGUITools.AddMissingComponent<UIEventTrigger>(gameObject);
        EventDelegate.Add(trigger.onPress, OnPress);
        EventDelegate.Add(trigger.onRelease, OnRelease);
        EventDelegate.Add(trigger.onDragOver, OnPress);
        EventDelegate.Add(trigger.onDragOut, OnRelease);
        EventDelegate.Add(trigger.onDragEnd, OnRelease);
    }

    void OnPress()
    {
        if (pressable)
        {
            SendMessageUpwards("OnItemPress", this, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnRelease()
    {
        if (pressable)
        {
            SendMessageUpwards("OnItemRelease", this, SendMessageOptions.DontRequireReceiver);
        }
    }
}
