// Stands in for NGUI's UIInput: a text field. Setting value (cut to characterLimit) shows it on the
// label and runs onChange; Submit stands for the return key and runs onSubmit. UIInput.current is set
// while either list runs.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public static UIInput current;

    /// <summary>The field that has the keyboard focus.</summary>
    public static UIInput selection;

    public UILabel label;

    /// <summary>Most characters the field takes; 0 for no limit.</summary>
    public int characterLimit = 0;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    [SerializeField]
    private string mValue = "";

    public string value
    {
        get { return mValue; }
        set
        {
            string text = value ?? "";
            if (characterLimit > 0 && text.Length > characterLimit)
            {
                text = text.Substring(0, characterLimit);
            }
            if (text == mValue)
            {
                return;
            }
            mValue = text;
            if (label != null)
            {
                label.text = text;
            }
            Run(onChange);
        }
    }

    public bool isSelected
    {
        get { return selection == this; }
        set
        {
            if (value)
            {
                selection = this;
            }
            else if (selection == this)
            {
                selection = null;
            }
        }
    }

    public void Submit()
    {
        Run(onSubmit);
    }

    private void Run(List<EventDelegate> list)
    {
        UIInput previous = current;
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
