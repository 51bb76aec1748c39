using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An endless list on an NGUI scroll view: the children of this object are its item slots, laid
/// out itemSize apart. As the scroll view moves, a slot that leaves one end is moved to the other,
/// and the subclass is told through the hooks which slots moved and which way, so it can give
/// them new content.
/// </summary>
public class UIWrapContentMod : MonoBehaviour
{
    public int itemSize = 100;
    public bool horizontal = false;

    private UIScrollView m_scrollView;
    private BetterList<Transform> m_items = new BetterList<Transform>();

    protected virtual void Start()
    {
        m_scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        RefreshContents(true);
    }

    /// <summary>Lays the slots out again from the start and refills them; reselect selects the first.</summary>
    public void RefreshContents(bool reselect)
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            children.Add(transform.GetChild(i));
        }
        children.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        m_items = new BetterList<Transform>();
        for (int i = 0; i < children.Count; i++)
        {
            SetPos(children[i], i * itemSize);
            m_items.Add(children[i]);
        }
        InitialItemUpdate(m_items);
        if (reselect)
        {
            InitialSelection(m_items);
        }
    }

    protected virtual void Update()
    {
        if (m_scrollView == null || m_items.size == 0)
        {
            return;
        }
        float span = m_items.size * itemSize;
        Vector3 offset = m_scrollView.transform.localPosition;
        // The scroll view moves its content the other way from the view.
        float view = horizontal ? -offset.x : offset.y;
        BetterList<Transform> up = new BetterList<Transform>();
        BetterList<Transform> down = new BetterList<Transform>();
        foreach (Transform item in m_items)
        {
            float pos = GetPos(item);
            if (pos < view - span * 0.5f)
            {
                SetPos(item, pos + span);
                up.Add(item);
            }
            else if (pos > view + span * 0.5f)
            {
                SetPos(item, pos - span);
                down.Add(item);
            }
        }
        if (up.size > 0)
        {
            ScrollIncrement(up);
        }
        if (down.size > 0)
        {
            ScrollDecrement(down);
        }
    }

    private float GetPos(Transform item)
    {
        return horizontal ? item.localPosition.x : -item.localPosition.y;
    }

    private void SetPos(Transform item, float pos)
    {
        item.localPosition = horizontal ? new Vector3(pos, 0f, 0f) : new Vector3(0f, -pos, 0f);
    }

    /// <summary>The slots were just laid out from the start.</summary>
    protected virtual void InitialItemUpdate(BetterList<Transform> items)
    {
    }

    /// <summary>The list asks for its first selection.</summary>
    protected virtual void InitialSelection(BetterList<Transform> items)
    {
    }

    /// <summary>These slots moved from the low end to the high end, in order.</summary>
    protected virtual void ScrollIncrement(BetterList<Transform> items)
    {
    }

    /// <summary>These slots moved from the high end to the low end, in order.</summary>
    protected virtual void ScrollDecrement(BetterList<Transform> items)
    {
    }
}
