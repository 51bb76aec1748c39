/*
 * Shows one resource type's amount and optional capacity in labels, rewriting the amount label
 * only when the value changes.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIResourceIndicator : MonoBehaviour
{
    public ResourceType resType;

    public UISprite icon;
    public UILabel label;
    public UILabel labelCapacity;

    /// <summary>
    /// Starting at -1 means the first assignment writes the label, unless that value is itself -1.
    /// </summary>
    int m_resValue = -1;
    public int ResValue
    {
        get
        {
            return m_resValue;
        }
        set
        {
            if (m_resValue == value)
            {
                return;
            }

            m_resValue = value;
            label.text = string.Format("{0}", value);
        }
    }

    public int CapacityValue
    {
        set
        {
            if (labelCapacity != null)
            {
                labelCapacity.text = value.ToString();
            }
        }
    }
}
