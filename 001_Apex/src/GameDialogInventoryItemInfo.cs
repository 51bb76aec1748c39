/*
 * Shows the details of one inventory item: its name, the owned count, a header in a normal or
 * stone variant, and lists of "from" and "used by" entries built from prefabs. OnOpen casts the
 * passed object and hands it to SetContent, which rebuilds every child and then subscribes to the
 * detail's onItemUpdate event, so the owned count follows the local player's item count. OnDisable
 * drops that subscription and the stored detail. The used-by label and grid sit inside fromTable,
 * so SetContent lifts them out while the table's children are rebuilt and puts them back
 * afterwards.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameDialogInventoryItemInfo : MonoBehaviour, IGameDialog
{
    public GameObject fromPrefab;
    public GameObject usedByPrefab;
    public UILabel labelName;
    public UILabel labelOwned;
    public UIInventoryItem headerItemNormal;
    public UIInventoryItem headerItemStone;
    public UITable fromTable;
    public Transform labelUsedBy;
    public UIGrid usedByGrid;
    public UIScrollView scrollView;
    public UIButton buttonClose;

    /// <summary>
    /// The detail currently shown. It is null before SetContent and after OnDisable, and
    /// HandleOnItemUpdate checks for that.
    /// </summary>
    private UIInventoryItemDetail m_detail;

    private void Start()
    {
        if (buttonClose != null)
        {
            EventDelegate.Add(buttonClose.onClick, this.HandleOnButtonCloseClick);
        }
    }

    private void HandleOnButtonCloseClick()
    {
        GameUI.CloseDialog("InventoryInfo");
    }

    /// <summary>
    /// Looks up the local player's item by the detail's id and copies its count into the detail and
    /// the label only when the count changed. A missing detail or item leaves everything as it is.
    /// </summary>
    private void HandleOnItemUpdate()
    {
        if (m_detail == null)
        {
            return;
        }

        var item = PlayerMgr.Instance.GetLocalPlayer().GetItem(m_detail.id);
        if (item == null)
        {
            return;
        }

        if (item.number != m_detail.quantity)
        {
            m_detail.quantity = item.number;
            if (labelOwned != null)
            {
                labelOwned.text = m_detail.quantity.ToString();
            }
        }
    }

    private void SetContent(UIInventoryItemDetail detail)
    {
        if (detail == null)
        {
            return;
        }

        if (fromTable == null)
        {
            return;
        }
        
        if (labelName != null)
        {
            UIUtility.SetLocal(labelName, detail.name);
        }
        if (labelOwned != null)
        {
            labelOwned.text = detail.quantity.ToString();
        }

        UIInventoryItem selectedHeaderItem = null;
        // This is an exact type match, so a subclass of UIInventoryItemDetailStone would get the
        // normal header.
        if (detail.GetType() == typeof(UIInventoryItemDetailStone))
        {
            NGUITools.SetActive(headerItemNormal.gameObject, false);
            NGUITools.SetActive(headerItemStone.gameObject, true);
            selectedHeaderItem = headerItemStone;
        }
        else
        {
            NGUITools.SetActive(headerItemNormal.gameObject, true);
            NGUITools.SetActive(headerItemStone.gameObject, false);
            selectedHeaderItem = headerItemNormal;
        }

        if (selectedHeaderItem != null)
        {
            selectedHeaderItem.SetInfo(detail, true);
        }

        // Detached so that clearing fromTable's children in CreateFroms does not reach the label
        // and grid, which a previous call left parented there.
        if (labelUsedBy != null)
        {
            labelUsedBy.transform.parent = null;
        }
        if (usedByGrid != null)
        {
            usedByGrid.transform.parent = null;
        }

        CreateFroms(detail.froms);
        CreateUsedBys(detail.usedBys);

        // Both are shown only if at least one used-by entry was built. For example, usedBys being
        // null or empty, or usedByPrefab being unset, leaves childCount at 0 and hides them.
        bool showUsedBys = usedByGrid != null && usedByGrid.transform.childCount > 0;
        if (labelUsedBy != null)
        {
            // Reattached after the from entries were added, so they follow them among fromTable's
            // children.
            labelUsedBy.transform.parent = fromTable.transform;
            NGUITools.SetActive(labelUsedBy.gameObject, showUsedBys);
        }
        if (usedByGrid != null)
        {
            usedByGrid.transform.parent = fromTable.transform;
            NGUITools.SetActive(usedByGrid.gameObject, showUsedBys);
            // The grid is arranged before the table that holds it. The scroll view then returns to
            // its start for the new content.
            usedByGrid.Reposition();
        }

        fromTable.Reposition();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }

        // Stored and subscribed last, so the update handler only ever sees a detail whose content
        // is already on screen.
        m_detail = detail;
        m_detail.onItemUpdate += HandleOnItemUpdate;
    }

    void OnDisable()
    {
        if (m_detail != null)
        {
            m_detail.onItemUpdate -= HandleOnItemUpdate;
        }
        m_detail = null;
    }

    /// <summary>
    /// Old entries are cleared even when froms is null, so a null list leaves the table without
    /// from entries.
    /// </summary>
    private void CreateFroms(IList<UIInventoryItemDetailFrom> froms)
    {
        if (fromTable == null)
        {
            return;
        }

        OUtility.ClearChildren(fromTable.transform);
        if (froms == null)
        {
            return;
        }

        foreach (var from in froms)
        {
            CreateFrom(from);
        }
    }

    /// <summary>
    /// Without fromPrefab this returns null and no entry is created. Otherwise the new child is
    /// renamed to the prefab's name and given the entry data if it has a UIInventoryInfoFrom.
    /// </summary>
    private GameObject CreateFrom(UIInventoryItemDetailFrom f)
    {
        GameObject prefab = fromPrefab;
        if (prefab == null)
        {
            return null;
        }

        var newObj = NGUITools.AddChild(fromTable.gameObject, prefab);

        newObj.name = prefab.name;

        var uiInfo = newObj.GetComponent<UIInventoryInfoFrom>();
        if (uiInfo != null)
        {
            uiInfo.SetInfo(f);
        }

        return newObj;
    }

    /// <summary>
    /// Same pattern as CreateFroms, applied to usedByGrid and usedByPrefab.
    /// </summary>
    private void CreateUsedBys(IList<UIInventoryItemDetailUsedBy> usedBys)
    {
        if (usedByGrid == null)
        {
            return;
        }

        OUtility.ClearChildren(usedByGrid.transform);
        if (usedBys == null)
        {
            return;
        }

        foreach (var usedBy in usedBys)
        {
            CreateUsedBy(usedBy);
        }
    }

    private GameObject CreateUsedBy(UIInventoryItemDetailUsedBy usedBy)
    {
        GameObject prefab = usedByPrefab;
        if (prefab == null)
        {
            return null;
        }

        var newObj = NGUITools.AddChild(usedByGrid.gameObject, prefab);
        
        newObj.name = prefab.name;

        var uiInfo = newObj.GetComponent<UIInventoryInfoUsedBy>();
        if (uiInfo != null)
        {
            uiInfo.SetInfo(usedBy);
        }

        return newObj;
    }

    private void OnFromItemLinkClicked(string linkStr)
    {
        m_detail.NotifyLinkSelected(linkStr);

        HandleOnButtonCloseClick();
    }

    /// <summary>
    /// A passed object of the wrong type is logged and nothing is shown. SetContent runs only for a
    /// UIInventoryItemDetail.
    /// </summary>
    public bool OnOpen(object passby)
    {
        var detail = passby as UIInventoryItemDetail;
        if (detail == null)
        {
            Debug.LogError("Passby of dialog \"InventoryInfo\" should be UIInventoryItemDetail");
            return false;
        }

        SetContent(detail);

        return false;
    }

    public bool OnClose()
    {
        return false;
    }
}
