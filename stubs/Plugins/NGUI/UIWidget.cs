// Stands in for NGUI's UIWidget: a rectangle of width x height pixels centred on its transform, with a
// tint colour (alpha included) and a depth that orders it within its panel. Nothing is drawn.
using UnityEngine;

public class UIWidget : UIRect
{
    [SerializeField]
    protected Color mColor = Color.white;

    [SerializeField]
    protected int mWidth = 100;

    [SerializeField]
    protected int mHeight = 100;

    [SerializeField]
    protected int mDepth = 0;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set { mColor.a = value; }
    }

    public virtual int width
    {
        get { return mWidth; }
        set { mWidth = Mathf.Max(0, value); }
    }

    public virtual int height
    {
        get { return mHeight; }
        set { mHeight = Mathf.Max(0, value); }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public Vector2 localSize
    {
        get { return new Vector2(mWidth, mHeight); }
    }

    /// <summary>Shown: enabled, active in the hierarchy and not faded out.</summary>
    public bool isVisible
    {
        get { return enabled && gameObject.activeInHierarchy && mColor.a > 0.001f; }
    }

    public UIPanel panel
    {
        get { return NGUITools.FindInParents<UIPanel>(gameObject); }
    }

    /// <summary>The draw call of the panel the widget sits in; null outside a panel.</summary>
    public UIDrawCall drawCall
    {
        get
        {
            UIPanel p = panel;
            return p != null ? p.GetDrawCall() : null;
        }
    }

    protected override void OnAnchorSize(int w, int h)
    {
        width = w;
        height = h;
    }

    protected virtual void Start()
    {
        if (updateAnchors == AnchorUpdate.OnStart && (leftAnchor.target != null || rightAnchor.target != null || topAnchor.target != null || bottomAnchor.target != null))
        {
            UpdateAnchors();
        }
    }
}
