// Stands in for NGUI's TypewriterEffect: reveals the text of the label on its object charsPerSecond
// characters a second (markup shown whole), then runs onFinished with TypewriterEffect.current set.
using System.Collections.Generic;
using UnityEngine;

public class TypewriterEffect : MonoBehaviour
{
    public static TypewriterEffect current;

    public int charsPerSecond = 20;

    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private UILabel mLabel;

    private string mFullText = "";

    private float mShown = 0f;

    private bool mReset = true;

    private bool mActive = false;

    /// <summary>Starts again from the first character of the label's current text.</summary>
    public void ResetToBeginning()
    {
        mReset = true;
        mActive = true;
    }

    /// <summary>Shows the whole text at once and ends the effect.</summary>
    public void Finish()
    {
        if (mReset)
        {
            Begin();
        }
        if (!mActive)
        {
            return;
        }
        mShown = mFullText.Length;
        Show();
    }

    private void OnEnable()
    {
        mReset = true;
        mActive = true;
    }

    private void Begin()
    {
        mReset = false;
        mActive = true;
        mShown = 0f;
        if (mLabel == null)
        {
            mLabel = GetComponent<UILabel>();
        }
        mFullText = mLabel != null ? mLabel.text : "";
    }

    private void Update()
    {
        if (mReset)
        {
            Begin();
        }
        if (!mActive)
        {
            return;
        }
        mShown += Mathf.Max(1, charsPerSecond) * Time.deltaTime;
        Show();
    }

    private void Show()
    {
        int count = Mathf.Min(mFullText.Length, Mathf.FloorToInt(mShown));
        // A markup tag is revealed whole, never cut in the middle.
        int open = mFullText.LastIndexOf('[', Mathf.Max(0, count - 1));
        if (count > 0 && open >= 0)
        {
            int close = mFullText.IndexOf(']', open);
            if (close >= count)
            {
                count = close + 1;
                mShown = Mathf.Max(mShown, count);
            }
        }
        if (mLabel != null)
        {
            mLabel.text = mFullText.Substring(0, count);
        }
        if (count >= mFullText.Length)
        {
            mActive = false;
            TypewriterEffect previous = current;
            current = this;
            try
            {
                EventDelegate.Execute(onFinished);
            }
            finally
            {
                current = previous;
            }
        }
    }
}
