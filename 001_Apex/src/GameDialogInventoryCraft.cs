/*
 * Item panel for a hero's equipment slot. It shows either an item with an equip button or, when
 * the item is craftable, a craft view of the item and its shard. craftLevel counts how many steps
 * the view has gone down the shard chain from m_equipInfo.itemId, and SetContent, the back button
 * and the craft button all rebuild the current item by walking that chain from the root. OnOpen
 * resets the depth and subscribes to inventory changes, which refresh the view and notify any
 * InventoryInfo dialog this panel opened.
 */
using UnityEngine;

public class GameDialogInventoryCraft : MonoBehaviour
{
	public UIInventoryEquipInfoPanel infoPanel;
	public UICraftPanel craftPanel;
	public UILabel levelRequirement;

    /// <summary>
    /// Set by OnOpen and updated when another equip slot is chosen; holds the root item, hero, slot
    /// and inventory source.
    /// </summary>
    private UIHeroEquipInfo m_equipInfo;
    /// <summary>
    /// Id of the item on show, which may be a shard several levels below the root.
    /// </summary>
    public string curItemID = string.Empty;
    /// <summary>
    /// Zero shows the root item itself; each step down into a craftable shard adds one.
    /// </summary>
    public int craftLevel = 0;

    private bool m_isCraftable = false;
    public bool IsCraftable{get{return m_isCraftable;}}
    /// <summary>
    /// Detail last handed to an InventoryInfo dialog; it is told to refresh on inventory changes
    /// until this panel closes.
    /// </summary>
    private UIInventoryItemDetail m_lastInventoryInfoDetail = null;

    void Awake()
    {
        if (infoPanel != null)
        {
            if (infoPanel.buttonInfo != null)
            {
                EventDelegate.Add(infoPanel.buttonInfo.onClick, OnButtonInfoClick);
            }

            if (infoPanel.buttonEquip != null)
            {
                EventDelegate.Add(infoPanel.buttonEquip.onClick, OnButtonEquipClick);
            }
        }

        if (craftPanel != null)
        {            
            if (craftPanel.buttonInfo != null)
            {
                EventDelegate.Add(craftPanel.buttonInfo.onClick, OnButtonShardInfoClick);
            }

            if (craftPanel.buttonBack != null)
            {
                EventDelegate.Add(craftPanel.buttonBack.onClick, OnButtonResultInfoClick);
            }
        }
    }

    void OnEnable()
    {
        if (m_equipInfo != null && m_equipInfo.inventoryInfo != null)
        {
            m_equipInfo.inventoryInfo.onInventoryItemChanged -= HandleOnInventoryItemChanged;
            m_equipInfo.inventoryInfo.onInventoryItemChanged += HandleOnInventoryItemChanged;
            SetContent();
        }
    }

    void OnDisable()
    {
        if (m_equipInfo != null && m_equipInfo.inventoryInfo != null)
        {
            m_equipInfo.inventoryInfo.onInventoryItemChanged -= HandleOnInventoryItemChanged;
        }
    }

    public void OnButtonCloseClick()
    {
        if (!ButtonMgr.Instance.NotifyButtonActivate("ItemClose"))
        {
            return;
        }

        NGUITools.SetActive(gameObject, false);
        // Clearing it stops later inventory changes from notifying a dialog opened from this
        // panel.
        m_lastInventoryInfoDetail = null;
    }

    void OnButtonEquipClick()
    {
        if (m_equipInfo.inventoryInfo == null || string.IsNullOrEmpty(m_equipInfo.itemId))
        {
            return;
        }

        if (!ButtonMgr.Instance.NotifyButtonActivate("ItemEquip"))
        {
            return;
        }

        // The panel hides only when the equip call reports success.
        if (m_equipInfo.inventoryInfo.EquipInventoryItem(m_equipInfo.itemId, m_equipInfo.heroId, m_equipInfo.slotIndex))
        {
            NGUITools.SetActive(gameObject, false);
        }
    }

    public void OnButtonInfoClick()
    {
        if (m_equipInfo == null || m_equipInfo.inventoryInfo == null || string.IsNullOrEmpty(m_equipInfo.itemId))
        {
            return;
        }

        if (!ButtonMgr.Instance.NotifyButtonActivate("ItemInfo"))
        {
            return;
        }

        UIInventoryItemDetail detail = m_equipInfo.inventoryInfo.GetInventoryItemDetail(curItemID);
        if (detail != null)
        {
            // A craftable current item steps down one level into its shard; a plain item opens its
            // info dialog instead.
            if (detail.isCraftable)
            {
                UIInventoryItemDetail shardItem = m_equipInfo.inventoryInfo.GetInventoryItemDetail(detail.shardItemId);
                if (shardItem != null)
                {
                    craftLevel++;
                    ShowCraft(shardItem);
                }
            }
            else
            {
                m_lastInventoryInfoDetail = detail;
                GameUI.OpenDialog("InventoryInfo", detail, "dialog_inventorycraft_btn_info");
            }
        }
    }

    public void OnButtonResultInfoClick()
    {
        if (craftLevel == 0)
        {
            return;
        }
        craftLevel--;
        // Rebuilds from the root: with craftLevel now 1 the root's shard is shown, and at 0 the
        // root itself.
        UIInventoryItemDetail detail=m_equipInfo.inventoryInfo.GetInventoryItemDetail(m_equipInfo.itemId);
        for (int i = craftLevel; i > 0; i--)
        {
            if (detail == null || !detail.isCraftable)
            {
                return;
            }
            detail = m_equipInfo.inventoryInfo.GetInventoryItemDetail(detail.shardItemId);
        }
        ShowCraft(detail);
    }

    public void OnButtonShardInfoClick()
    {
        if (m_equipInfo.inventoryInfo == null || string.IsNullOrEmpty(m_equipInfo.itemId))
        {
            return;
        }

        UIInventoryItemDetail detail = m_equipInfo.inventoryInfo.GetInventoryItemDetail(curItemID);

        if (detail == null)
        {
            return;
        }

        UIInventoryItemDetail shardItem = m_equipInfo.inventoryInfo.GetInventoryItemDetail(detail.shardItemId);

        if (shardItem != null)
        {
            // Same split as the info button, but applied to the current item's shard.
            if (shardItem.isCraftable)
            {
                craftLevel++;
                ShowCraft(shardItem);
            }
            else
            {
                m_lastInventoryInfoDetail = shardItem;
                GameUI.OpenDialog("InventoryInfo", shardItem, "dialog_inventorycraft_btn_info");
            }
        }        
    }

    public void OnButtonCraftClick()
    {
        if (m_equipInfo.inventoryInfo == null || string.IsNullOrEmpty(m_equipInfo.itemId))
        {
            return;
        }

        if (!ButtonMgr.Instance.NotifyButtonActivate("ItemCraft"))
        {
            return;
        }

        UIInventoryItemDetail detail = m_equipInfo.inventoryInfo.GetInventoryItemDetail(m_equipInfo.itemId);
        // Walks to the item at the current depth and crafts that one. For example, craftLevel 1
        // crafts the root's shard.
        for (int i = craftLevel; i > 0; i--)
        {
            if (detail == null || !detail.isCraftable)
            {
                return;
            }
            detail = m_equipInfo.inventoryInfo.GetInventoryItemDetail(detail.shardItemId);
        }
        m_equipInfo.inventoryInfo.CraftInventoryItem(detail.id);
    }

    void SetContent()
    {
        if (m_equipInfo == null || m_equipInfo.inventoryInfo == null || m_equipInfo.heroInfoProvider == null)
        {
            return;
        }

        UIInventoryItemDetail detail = m_equipInfo.inventoryInfo.GetInventoryItemDetail(m_equipInfo.itemId);
        if (detail == null)
        {
            Debug.LogWarning("Item detail not found \"" + m_equipInfo.itemId);
            return;
        }
        // If an item partway down the chain is not craftable, the walk stops and the view does not
        // change.
        for (int i = craftLevel; i > 0; i--)
        {
            if (detail == null || !detail.isCraftable)
            {
                return;
            }
            detail = m_equipInfo.inventoryInfo.GetInventoryItemDetail(detail.shardItemId);
        }
        ShowCraft(detail);
    }

    void OnHeroEquipButtonClicked(UIHeroEquipButton button)
    {
        if (m_equipInfo == null)
        {
            return;
        }

        if (string.IsNullOrEmpty(button.Info.itemId))
        {
            Debug.LogWarning("Item id should not be empty.");
            return;
        }

        if (!ButtonMgr.Instance.NotifyButtonActivate("ItemEquip"))
        {
            return;
        }

        // Switches the panel to the clicked slot's item and equip state before refreshing.
        m_equipInfo.itemId = button.Info.itemId;
        craftLevel = 0;
        m_equipInfo.slotIndex = button.index;
        m_equipInfo.equiped = button.Info.equiped;

        SetContent();
    }

    public void ShowCraft(UIInventoryItemDetail detail)
    {
        // The info, shard and craft buttons read curItemID next.
        curItemID = detail.id;
        m_isCraftable = detail.isCraftable;
        // Equipping is offered only when the slot is not already equipped and at least one of the
        // item is owned.
        bool allowEquip = !m_equipInfo.equiped && detail.quantity >= 1;
        
        if (m_isCraftable)
        {
            NGUITools.SetActive(craftPanel.gameObject, true);
            NGUITools.SetActive(infoPanel.gameObject, false);
            if (craftPanel != null)
            {
                UIInventoryItemDetail shard = m_equipInfo.inventoryInfo.GetInventoryItemDetail(detail.shardItemId);
                if (shard == null)
                {
                    Debug.LogWarning("shardItem detail not found \"" + detail.shardItemId);
                    return;
                }
                
                // The craft panel gets the shard, the item itself, the equip flag and whether the
                // view is below the root.
                craftPanel.SetInfo(shard, detail, allowEquip, craftLevel > 0);
            }
        }
        else
        {
            NGUITools.SetActive(craftPanel.gameObject, false);
            NGUITools.SetActive(infoPanel.gameObject, true);
            if (infoPanel != null)
            {
                infoPanel.SetInfo(detail, allowEquip);
            }
        }
    }

    void HandleOnInventoryItemChanged(string id)
    {
        // Refreshes any InventoryInfo dialog this panel opened, then redraws the current level.
        if (m_lastInventoryInfoDetail != null)
        {
            m_lastInventoryInfoDetail.NotifyItemUpdate();
        }

        SetContent();
    }

    public bool OnOpen(object passby)
    {
        UIHeroEquipInfo info = passby as UIHeroEquipInfo;
        if (info == null)
        {
            Debug.LogError("Passby of dialog \"InventoryCraft\" should be UIHeroEquipInfo");
            return false;
        }

        if (m_equipInfo != null && m_equipInfo.inventoryInfo != null)
        {
            // Unsubscribing from the previous source keeps the handler from being added twice or
            // left on an old inventory.
            m_equipInfo.inventoryInfo.onInventoryItemChanged -= HandleOnInventoryItemChanged;
        }

        m_equipInfo = info;
        // Every new open starts at the root item.
        craftLevel = 0;

        SetContent();

        if (m_equipInfo.inventoryInfo != null)
        {
            m_equipInfo.inventoryInfo.onInventoryItemChanged += HandleOnInventoryItemChanged;
        }

        // The panel is switched on last, once the content and the subscription are in place.
        NGUITools.SetActive(gameObject, true);

        return false;
    }
}
