// Stands in for NGUI's UILabel: a widget holding text and its style. Nothing is rendered; the printed
// size is worked out from the text (markup stripped) at half the font size per character.
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Effect
    {
        None,
        Shadow,
        Outline,
        Outline8,
    }

    public enum Overflow
    {
        ShrinkContent,
        ClampContent,
        ResizeFreely,
        ResizeHeight,
    }

    [SerializeField]
    private string mText = "";

    [SerializeField]
    private int mFontSize = 16;

    [SerializeField]
    private Overflow mOverflow = Overflow.ShrinkContent;

    public Object ambigiousFont;

    public FontStyle fontStyle = FontStyle.Normal;

    public bool applyGradient;

    public Color gradientTop = Color.white;

    public Color gradientBottom = Color.white;

    public Effect effectStyle = Effect.None;

    public Color effectColor = Color.black;

    public Vector2 effectDistance = Vector2.one;

    public int maxLineCount = 0;

    public string text
    {
        get { return mText; }
        set
        {
            mText = value ?? "";
            FitToText();
        }
    }

    public int fontSize
    {
        get { return mFontSize; }
        set
        {
            mFontSize = Mathf.Max(0, value);
            FitToText();
        }
    }

    public Overflow overflowMethod
    {
        get { return mOverflow; }
        set
        {
            mOverflow = value;
            FitToText();
        }
    }

    /// <summary>Size the text takes when printed: the longest line by the line count (capped by maxLineCount).</summary>
    public Vector2 printedSize
    {
        get
        {
            string[] lines = NGUIText.StripSymbols(mText).Split('\n');
            int longest = 0;
            foreach (string line in lines)
            {
                longest = Mathf.Max(longest, line.Length);
            }
            int count = maxLineCount > 0 ? Mathf.Min(maxLineCount, lines.Length) : lines.Length;
            if (mText.Length == 0)
            {
                count = 0;
            }
            return new Vector2(longest * mFontSize * 0.5f, count * mFontSize);
        }
    }

    private void FitToText()
    {
        if (mOverflow == Overflow.ResizeFreely)
        {
            Vector2 size = printedSize;
            mWidth = Mathf.CeilToInt(size.x);
            mHeight = Mathf.CeilToInt(size.y);
        }
        else if (mOverflow == Overflow.ResizeHeight)
        {
            mHeight = Mathf.CeilToInt(printedSize.y);
        }
    }
}
