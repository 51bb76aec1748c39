// Stands in for NGUI's UIRoot: the top of a UI hierarchy, scaling the screen to a virtual height of
// activeHeight pixels (the width keeps the screen's aspect).
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public int activeHeight = 720;

    /// <summary>UI units per screen pixel.</summary>
    public float pixelSizeAdjustment
    {
        get { return Screen.height > 0 ? (float)activeHeight / Screen.height : 1f; }
    }

    public static float GetPixelSizeAdjustment(GameObject go)
    {
        UIRoot root = NGUITools.FindInParents<UIRoot>(go);
        return root != null ? root.pixelSizeAdjustment : 1f;
    }

    /// <summary>The screen in the root's units; in pixels where there is no root.</summary>
    internal static Vector2 ScreenSize(UIRoot root)
    {
        float w = Screen.width;
        float h = Screen.height;
        if (root != null && h > 0f)
        {
            return new Vector2(w * root.activeHeight / h, root.activeHeight);
        }
        return new Vector2(w, h);
    }
}
