/*
 * Confirms selling part or all of one inventory stack. SetContent stores the item detail and the
 * provider, fills the fixed labels, and starts the count at the full quantity. The add, reduce and
 * max buttons change m_sellCount and refresh the count and total labels. Confirm passes the id and
 * count to the provider's SellInventoryItem and closes the panel. Disabling the panel drops both
 * references, so SetContent must run again each time the panel is opened.
 */
using UnityEngine;

public class UIInventorySellConfirmPopPanel : MonoBehaviour 
{
    public UIButton btnConfirm;
    public UIButton btnClose;
    public UIButton btnMax;
    public UIButton btnAdd;
    public UIButton btnReduce;
    public UILabel itemStock;
    public UILabel sellCount;
    public UILabel sellMax;
    public UILabel singlePrice;
    public UILabel sumPrice;
    public UILabel itemName;
    public UIInventoryItem itemInfo;

    private IInventoryInfoProvider m_infoProvider;
    private UIInventoryItemDetail m_itemDetail;
    private int m_sellCount = 1;


    private void Awake()
    {
        if (btnConfirm != null)
        {
            EventDelegate.Add(btnConfirm.onClick, HandleBtnConfirmClick);
        }

        if (btnClose != null)
        {
            EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
        }

        if (btnAdd != null)
        {
            EventDelegate.Add(btnAdd.onClick, HandleBtnAddClick);
        }

        if (btnReduce != null)
        {
            EventDelegate.Add(btnReduce.onClick, HandleBtnReduceClick);
        }

        if (btnMax != null)
        {
            EventDelegate.Add(btnMax.onClick, HandleBtnMaxClick);
        }
    }

    private void HandleBtnAddClick()
    {
        // Add stops at the stock quantity and reduce stops at 0, so the count stays between 0 and
        // quantity.
        if (m_itemDetail != null && m_sellCount < m_itemDetail.quantity)
        {
            m_sellCount += 1;
            UpdateSellInfo();
        }
    }

    private void HandleBtnReduceClick()
    {
        if (m_itemDetail != null && m_sellCount > 0)
        {
            m_sellCount -= 1;
            UpdateSellInfo();
        }
    }

    private void HandleBtnMaxClick()
    {
        if (m_itemDetail != null && m_sellCount != m_itemDetail.quantity)
        {
            m_sellCount = m_itemDetail.quantity;
            UpdateSellInfo();
        }
    }

    private void UpdateSellInfo()
    {
        if (m_itemDetail == null)
        {
            return;
        }

        if (sellCount != null)
        {
            sellCount.text = m_sellCount.ToString();
        }

        if (sumPrice != null)
        {
            // The total is unit price times count: a price of 20 and a count of 3 shows
            // NumFormat(60).
            sumPrice.text = UIUtility.NumFormat(m_itemDetail.price * m_sellCount);
        }
    }

    private void HandleBtnConfirmClick()
    {
        if (m_infoProvider == null || m_itemDetail == null)
        {
            return;
        }

        // The provider receives the current count, which can be any value from 0 to quantity.
        m_infoProvider.SellInventoryItem(m_itemDetail.id, m_sellCount);

        HandleBtnCloseClick();
    }

    private void HandleBtnCloseClick()
    {
        NGUITools.SetActive(gameObject, false);
    }

    private void OnDisable()
    {
        if (m_itemDetail != null)
        {
            m_itemDetail = null;
        }

        if (m_infoProvider != null)
        {
            m_infoProvider = null;
        }
    }

    public void SetContent(UIInventoryItemDetail itemDetail, IInventoryInfoProvider infoProvider)
    {
        m_itemDetail = itemDetail;
        m_infoProvider = infoProvider;

        // Both references are stored before this check, so after a null argument they stay null
        // and the buttons do nothing until a valid call.
        if (m_itemDetail == null || m_infoProvider == null)
        {
            Debug.LogError("Inventory Sell Confirm PopPanel SetContent() itemDetail/infoProvider is null!");
            return;
        }

        m_sellCount = m_itemDetail.quantity;

        if (singlePrice != null)
        {
            singlePrice.text = UIUtility.NumFormat(m_itemDetail.price);
        }

        if (itemStock != null)
        {
            itemStock.text = m_itemDetail.quantity.ToString();
        }

        if (sellMax != null)
        {
            sellMax.text = m_itemDetail.quantity.ToString();
        }

        if (itemName != null)
        {
            itemName.text = UIUtility.GetLocal(m_itemDetail.name);
        }

        if (itemInfo != null)
        {
            // The item view is refreshed with its quantity label hidden.
            itemInfo.SetInfo(m_itemDetail, false);
        }

        UpdateSellInfo();
    }

}
