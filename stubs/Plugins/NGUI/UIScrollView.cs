// Stands in for NGUI's UIScrollView and UIDragScrollView: a view that moves its content within the
// panel it sits on. It keeps the content's starting place; drag amounts (0..1 on each axis) move the
// content across the part that does not fit in the panel. A drag on an object with a UIDragScrollView
// moves the view it names.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragNotification();

    public OnDragNotification onDragStarted;

    public OnDragNotification onDragFinished;

    private bool mStarted;

    private Vector3 mStartPos;

    private bool mDragging;

    private void Awake()
    {
        Remember();
    }

    private void Remember()
    {
        if (!mStarted)
        {
            mStarted = true;
            mStartPos = transform.localPosition;
        }
    }

    /// <summary>Moves the content back to where it started (top left of what it holds).</summary>
    public void ResetPosition()
    {
        SetDragAmount(0f, 0f, false);
    }

    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        Remember();
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform);
        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
        Vector2 view = panel != null ? new Vector2(panel.width, panel.height) : Vector2.zero;
        float overX = Mathf.Max(0f, b.size.x - view.x);
        float overY = Mathf.Max(0f, b.size.y - view.y);
        transform.localPosition = mStartPos + new Vector3(-overX * Mathf.Clamp01(x), overY * Mathf.Clamp01(y), 0f);
    }

    /// <summary>Moves the content by the drag's delta; the first call starts a drag.</summary>
    public void Drag(Vector2 delta)
    {
        Remember();
        if (!mDragging)
        {
            mDragging = true;
            if (onDragStarted != null)
            {
                onDragStarted();
            }
        }
        transform.localPosition += new Vector3(delta.x, delta.y, 0f);
    }

    /// <summary>Ends the drag that Drag started.</summary>
    public void Press(bool pressed)
    {
        if (!pressed && mDragging)
        {
            mDragging = false;
            if (onDragFinished != null)
            {
                onDragFinished();
            }
        }
    }
}

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    private void OnPress(bool pressed)
    {
        if (scrollView != null)
        {
            scrollView.Press(pressed);
        }
    }

    private void OnDrag(Vector2 delta)
    {
        if (scrollView != null)
        {
            scrollView.Drag(delta);
        }
    }
}
