/*
 * Reward icon for resources that shows an icon sprite and a formatted count and, when pressable,
 * reports press and release to ancestors through SendMessageUpwards. SetPressable stores the flag
 * and wires UIEventTrigger events; OnPress and OnRelease check the flag on each event, so clearing
 * it later silences them without unwiring.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIRewardItemResource : MonoBehaviour, IUIRewardItem
{
    public UISprite iconResource;
    public UILabel labelCount;

    public UIGameThingInfo gameThingInfo;

    public void SetInfo(UIGameThingInfo reward)
    {
        if (reward == null)
            return;
        gameThingInfo = reward;
        if (labelCount != null)
        {
            string tagValue = "0";
            // Counts below 1 hide the label, except in the guardian context, where its visibility
            // is left as it was and it shows 0.
            if (reward.count >= 1)
            {
                tagValue = UIUtility.StatsFormat(reward.count);
                NGUITools.SetActive(labelCount.gameObject, true);
            }
            else
            {
                if (reward.context != "guardian")
                {
                    NGUITools.SetActive(labelCount.gameObject, false);
                }
            }
            labelCount.text = tagValue;
        }


        if (iconResource == null)
            return;

        UIUtility.SetSprite(iconResource, reward.icon);
    }

    public void SetClickable(bool value)
    {

    }

    public bool m_pressable;
    public void SetPressable(bool value)
    {
        m_pressable = value;
        if (value)
        {
            InitPress();
        }
    }

    public void InitPress()
    {
        var trigger = NGUITools.AddMissingComponent<UIEventTrigger>(gameObject);
        EventDelegate.Add(trigger.onPress, OnPress);
        EventDelegate.Add(trigger.onRelease, OnRelease);
        // Dragging back onto the item counts as a press, and dragging off or ending a drag as a
        // release, so the press state follows the pointer.
        EventDelegate.Add(trigger.onDragOver, OnPress);
        EventDelegate.Add(trigger.onDragOut, OnRelease);
        EventDelegate.Add(trigger.onDragEnd, OnRelease);

    }

    void OnPress()
    {
        if (m_pressable)
        {
            SendMessageUpwards("OnItemPress", this, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnRelease()
    {
        if (m_pressable)
        {
            SendMessageUpwards("OnItemRelease", this, SendMessageOptions.DontRequireReceiver);
        }
    }
}
