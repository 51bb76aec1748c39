// Stands in for NGUI's UIPanel and UIDrawCall: the container of widgets, holding an alpha and a depth
// for them. Its size is the screen's in UI units; it keeps one draw call record for its widgets.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
    [SerializeField]
    private float mAlpha = 1f;

    [SerializeField]
    private int mDepth = 0;

    public List<UIDrawCall> drawCalls = new List<UIDrawCall>();

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public float width
    {
        get { return UIRoot.ScreenSize(NGUITools.FindInParents<UIRoot>(gameObject)).x; }
    }

    public float height
    {
        get { return UIRoot.ScreenSize(NGUITools.FindInParents<UIRoot>(gameObject)).y; }
    }

    /// <summary>Brings the widgets' anchors up to date.</summary>
    public void Refresh()
    {
        foreach (UIWidget w in GetComponentsInChildren<UIWidget>())
        {
            if (w.updateAnchors == AnchorUpdate.OnUpdate && (w.leftAnchor.target != null || w.rightAnchor.target != null || w.topAnchor.target != null || w.bottomAnchor.target != null))
            {
                w.UpdateAnchors();
            }
        }
    }

    internal UIDrawCall GetDrawCall()
    {
        if (drawCalls.Count == 0)
        {
            drawCalls.Add(new UIDrawCall(name, 3000 + mDepth));
        }
        return drawCalls[0];
    }
}

/// <summary>The record of one batch of a panel's widgets: its name, render queue and sorting order.</summary>
public class UIDrawCall
{
    public string name;

    public int renderQueue;

    public int sortingOrder;

    public UIDrawCall(string name, int renderQueue)
    {
        this.name = name;
        this.renderQueue = renderQueue;
    }
}
