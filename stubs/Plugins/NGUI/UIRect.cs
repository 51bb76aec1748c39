// Stands in for NGUI's UIRect: the base of widgets and panels, with alpha, cached transform and the
// four edge anchors (each relative to a target's rectangle plus an absolute pixel offset).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public enum AnchorUpdate
    {
        OnEnable,
        OnUpdate,
        OnStart,
    }

    /// <summary>One edge: relative places it between the target's low (0) and high (1) edge, absolute adds pixels.</summary>
    [System.Serializable]
    public class AnchorPoint
    {
        public Transform target;

        public float relative;

        public int absolute;

        public AnchorPoint()
        {
        }

        public AnchorPoint(float relative)
        {
            this.relative = relative;
        }

        public void Set(Transform target, float relative, int absolute)
        {
            this.target = target;
            this.relative = relative;
            this.absolute = absolute;
        }
    }

    public AnchorPoint leftAnchor = new AnchorPoint();

    public AnchorPoint rightAnchor = new AnchorPoint(1f);

    public AnchorPoint bottomAnchor = new AnchorPoint();

    public AnchorPoint topAnchor = new AnchorPoint(1f);

    public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

    public abstract float alpha { get; set; }

    public Transform cachedTransform
    {
        get { return transform; }
    }

    /// <summary>
    /// Places the edges on their anchors and takes the size between them. An anchor without a target
    /// is taken against the parent's rectangle.
    /// </summary>
    public void UpdateAnchors()
    {
        Transform parent = transform.parent;
        float left = EdgeX(leftAnchor, parent);
        float right = EdgeX(rightAnchor, parent);
        float bottom = EdgeY(bottomAnchor, parent);
        float top = EdgeY(topAnchor, parent);
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3((left + right) * 0.5f, (bottom + top) * 0.5f, pos.z);
        OnAnchorSize(Mathf.RoundToInt(right - left), Mathf.RoundToInt(top - bottom));
    }

    public void SetAnchor(GameObject go, float left, int leftOffset, float bottom, int bottomOffset, float right, int rightOffset, float top, int topOffset)
    {
        Transform t = go != null ? go.transform : null;
        leftAnchor.Set(t, left, leftOffset);
        bottomAnchor.Set(t, bottom, bottomOffset);
        rightAnchor.Set(t, right, rightOffset);
        topAnchor.Set(t, top, topOffset);
        UpdateAnchors();
    }

    /// <summary>Takes the size the anchors give; a widget resizes, a panel keeps its own.</summary>
    protected virtual void OnAnchorSize(int width, int height)
    {
    }

    /// <summary>Size of the rectangle a transform stands for: its widget, its panel or its root.</summary>
    public static Vector2 SizeOf(Transform t)
    {
        if (t == null)
        {
            return Vector2.zero;
        }
        UIWidget w = t.GetComponent<UIWidget>();
        if (w != null)
        {
            return new Vector2(w.width, w.height);
        }
        UIPanel p = t.GetComponent<UIPanel>();
        if (p != null)
        {
            return new Vector2(p.width, p.height);
        }
        UIRoot r = t.GetComponent<UIRoot>();
        if (r != null)
        {
            return UIRoot.ScreenSize(r);
        }
        return Vector2.zero;
    }

    private float EdgeX(AnchorPoint ap, Transform parent)
    {
        Transform target = ap.target != null ? ap.target : parent;
        Vector2 size = SizeOf(target);
        float center = CenterIn(target, parent).x;
        return center - size.x * 0.5f + size.x * ap.relative + ap.absolute;
    }

    private float EdgeY(AnchorPoint ap, Transform parent)
    {
        Transform target = ap.target != null ? ap.target : parent;
        Vector2 size = SizeOf(target);
        float center = CenterIn(target, parent).y;
        return center - size.y * 0.5f + size.y * ap.relative + ap.absolute;
    }

    private static Vector3 CenterIn(Transform target, Transform parent)
    {
        if (target == null || target == parent)
        {
            return Vector3.zero;
        }
        if (parent == null)
        {
            return target.position;
        }
        return parent.InverseTransformPoint(target.position);
    }
}
