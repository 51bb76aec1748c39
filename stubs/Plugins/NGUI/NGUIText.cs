// Stands in for NGUI's NGUIText and NGUIMath: removing the inline markup of label text, and the bounds of
// the widgets under a transform.
using System.Text;
using UnityEngine;

public static class NGUIText
{
    /// <summary>
    /// The text without its markup: colours [rrggbb] / [rrggbbaa] / [-], styles [b] [i] [u] [s] [c]
    /// [sub] [sup] and their closing tags, and [url=...] / [/url]. Other brackets stay.
    /// </summary>
    public static string StripSymbols(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        StringBuilder sb = new StringBuilder(text.Length);
        int i = 0;
        while (i < text.Length)
        {
            if (text[i] == '[')
            {
                int close = text.IndexOf(']', i + 1);
                if (close > i && IsSymbol(text.Substring(i + 1, close - i - 1)))
                {
                    i = close + 1;
                    continue;
                }
            }
            sb.Append(text[i]);
            i++;
        }
        return sb.ToString();
    }

    private static bool IsSymbol(string tag)
    {
        switch (tag)
        {
            case "-":
            case "b": case "/b":
            case "i": case "/i":
            case "u": case "/u":
            case "s": case "/s":
            case "c": case "/c":
            case "sub": case "/sub":
            case "sup": case "/sup":
            case "/url":
                return true;
        }
        if (tag.StartsWith("url="))
        {
            return true;
        }
        if (tag.Length != 6 && tag.Length != 8)
        {
            return false;
        }
        foreach (char ch in tag)
        {
            if (!System.Uri.IsHexDigit(ch))
            {
                return false;
            }
        }
        return true;
    }
}

public static class NGUIMath
{
    public static Bounds CalculateRelativeWidgetBounds(Transform trans)
    {
        return CalculateRelativeWidgetBounds(trans, trans, false, true);
    }

    /// <summary>
    /// The box around the widgets of content (its children too when considerChildren), in the local
    /// space of relativeTo. Zero-sized at the origin when there is no widget.
    /// </summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive, bool considerChildren)
    {
        if (relativeTo == null || content == null)
        {
            return new Bounds(Vector3.zero, Vector3.zero);
        }
        UIWidget[] widgets = considerChildren ? content.GetComponentsInChildren<UIWidget>(considerInactive) : content.GetComponents<UIWidget>();
        bool any = false;
        Bounds b = new Bounds(Vector3.zero, Vector3.zero);
        foreach (UIWidget w in widgets)
        {
            if (!considerInactive && !w.enabled)
            {
                continue;
            }
            float hx = w.width * 0.5f;
            float hy = w.height * 0.5f;
            Transform wt = w.transform;
            Vector3[] corners =
            {
                new Vector3(-hx, -hy, 0f), new Vector3(-hx, hy, 0f), new Vector3(hx, hy, 0f), new Vector3(hx, -hy, 0f),
            };
            foreach (Vector3 c in corners)
            {
                Vector3 p = relativeTo.InverseTransformPoint(wt.TransformPoint(c));
                if (!any)
                {
                    b = new Bounds(p, Vector3.zero);
                    any = true;
                }
                else
                {
                    b.Encapsulate(p);
                }
            }
        }
        return b;
    }
}
