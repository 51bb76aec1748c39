// Stands in for NGUI's UIProgressBar, UISlider and UIScrollBar: a value from 0 to 1 (snapped to
// numberOfSteps when set) shown by a foreground over a background widget. Every change of the value
// runs onChange with UIProgressBar.current set to the bar.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
    public static UIProgressBar current;

    public UIWidget foregroundWidget;

    public UIWidget backgroundWidget;

    /// <summary>The handle that marks the value along the bar, when there is one.</summary>
    public Transform thumb;

    /// <summary>Values the bar can take: 0 or 1 for any value, otherwise that many evenly spaced steps.</summary>
    public int numberOfSteps = 0;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField]
    private float mValue = 1f;

    public float value
    {
        get
        {
            if (numberOfSteps > 1)
            {
                return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
            }
            return mValue;
        }
        set
        {
            float before = this.value;
            mValue = Mathf.Clamp01(value);
            if (before == this.value)
            {
                return;
            }
            UIProgressBar previous = current;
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
}

public class UISlider : UIProgressBar
{
}

public class UIScrollBar : UISlider
{
}
