/*
 * Base for a row menu laid out by an NGUI UIGrid on the same object: each time the object is
 * enabled it calls the virtual Refresh, which a subclass overrides to rebuild its buttons with
 * Clear, AddItem and Reposition. Awake must run first so the grid is cached before Reposition uses
 * it.
 */
using UnityEngine;

public class ContextMenuBase : MonoBehaviour
{
    protected float yOffset = 0f;
    protected UIGrid m_grid;

    //弹出菜单的按钮Prefab
    public GameObject itemPrefab = null;

    protected virtual void Awake()
    {
        m_grid = GetComponent<UIGrid>();
    }

    void OnEnable()
    {
        Refresh();
    }

    protected virtual void Refresh()
    {
    }

    protected void Clear()
    {
        OUtility.ClearChildren(transform);
    }

    protected GameObject AddItem(string name)
    {
        if (itemPrefab == null)
            return null;

        var panel = transform;
        var item = (GameObject)GameObject.Instantiate(itemPrefab);
        // Prefixing the current child count keeps instance names distinct and in the order they
        // were added.
        item.name = panel.childCount + "_" + name;
        item.transform.parent = panel;
        item.transform.localScale = Vector3.one;

        var tmpTran = item.transform.Find("text");
		if(tmpTran!=null){
			UILocalize local = tmpTran.GetComponent<UILocalize>();
            if (local != null)
            {
                local.key = name;
            }
		}
        return item;
    }

    protected float GetItemsCount
    {
        get
        {
            return transform.childCount;
        }
    }

    protected void Reposition()
    {
        m_grid.Reposition();

        var count = transform.childCount;
        if (count >= 1)
        {
            // Moves the row left by half the distance between its first and last cell: 3 items
            // with cellWidth 100 give x = (3 - 1) * 100 / 2 = 100.
            var x = (count - 1) * m_grid.cellWidth / 2;
            transform.localPosition = new Vector3(-x, yOffset, 0);
        }
        else
        {
            transform.localPosition = Vector3.zero;
        }
    }

}
