// Stands in for NGUI's UIGrid and UITable: containers that lay out their children. The grid puts them
// in cells of cellWidth x cellHeight, maxPerLine to a line; the table stacks them top-down by the size
// of their widgets. Children go in their order under the parent; inactive ones are skipped when
// hideInactive is set.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public Arrangement arrangement = Arrangement.Horizontal;

    public float cellWidth = 200f;

    public float cellHeight = 200f;

    /// <summary>Cells in a line before the next line starts; 0 keeps everything on one line.</summary>
    public int maxPerLine = 0;

    public bool hideInactive = true;

    /// <summary>Set to have the grid laid out on its next update.</summary>
    public bool repositionNow = false;

    protected virtual void Start()
    {
        Reposition();
    }

    protected virtual void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    /// <summary>The children that take a cell, in order.</summary>
    public List<Transform> GetChildList()
    {
        List<Transform> children = new List<Transform>();
        Transform t = transform;
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            if (!hideInactive || child.gameObject.activeSelf)
            {
                children.Add(child);
            }
        }
        return children;
    }

    /// <summary>Takes the child out of the grid (unparents it); false when it was not in the grid.</summary>
    public bool RemoveChild(Transform t)
    {
        if (t == null || t.parent != transform)
        {
            return false;
        }
        t.parent = null;
        return true;
    }

    public virtual void Reposition()
    {
        List<Transform> children = GetChildList();
        int x = 0;
        int y = 0;
        foreach (Transform child in children)
        {
            float z = child.localPosition.z;
            child.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                y++;
            }
        }
    }
}

public class UITable : MonoBehaviour
{
    public bool hideInactive = true;

    /// <summary>Set to have the table laid out on its next update.</summary>
    public bool repositionNow = false;

    private void Start()
    {
        Reposition();
    }

    private void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    /// <summary>Stacks the children downward from the table's origin, each below the widgets of the one before.</summary>
    public void Reposition()
    {
        Transform t = transform;
        float top = 0f;
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            if (hideInactive && !child.gameObject.activeSelf)
            {
                continue;
            }
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(child, child, !hideInactive, true);
            Vector3 pos = child.localPosition;
            Vector3 scale = child.localScale;
            child.localPosition = new Vector3(pos.x, top - b.max.y * scale.y, pos.z);
            top -= b.size.y * scale.y;
        }
    }
}
