// Stands in for NGUI's UITextList: a label that shows the last paragraphHistory lines added to it.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class UITextList : MonoBehaviour
{
    public UILabel textLabel;

    public int paragraphHistory = 100;

    private readonly List<string> mParagraphs = new List<string>();

    public void Add(string text)
    {
        mParagraphs.Add(text);
        while (paragraphHistory > 0 && mParagraphs.Count > paragraphHistory)
        {
            mParagraphs.RemoveAt(0);
        }
        if (textLabel == null)
        {
            textLabel = GetComponent<UILabel>();
        }
        if (textLabel != null)
        {
            // Paragraphs are joined as they are, unlike NGUI's UITextList, which wraps them to the
            // label's width and scrolls.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < mParagraphs.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append('\n');
                }
                sb.Append(mParagraphs[i]);
            }
            textLabel.text = sb.ToString();
        }
    }
}
