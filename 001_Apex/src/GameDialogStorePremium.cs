/*
 * Premium store dialog driven by an IStorePremiumInforProvider. OnOpen swaps subscriptions to the
 * provider's UpdateItem and PremiumDataReady events and shows a waiting view. Once data is ready,
 * SetContent selects the provider's shop tab and builds items through CreatItems. Tab changes
 * rebuild the list for the new filter. Single-item updates find the existing row by its name,
 * prefab name plus item id, which CreatStoreItem assigns. Detail requests go back to the provider.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using I2.Loc;

public class GameDialogStorePremium : 
    MonoBehaviour,
    IGameDialog
{
    #region Inspector

    public UILabel foodValue;

    public UILabel foodCapacity;

    public UILabel goldValue;

    public UILabel gemValue;

    public UIButton btnClose;

    public UIGrid packageItemRoot;

    public UIScrollView packageItemScrollView;

    public GameObject packageItemPrefab;

    public UIGrid itemRoot;

    public UIScrollView itemScrollView;

    public GameObject itemPrefab;

    public Transform updatingRoot;

    public Transform panelRoot;

    public TabManager tabMgr;
    #endregion
    
    /// <summary>
    /// Shop type or tab filter the current list was built for.
    /// </summary>
    private string m_type;

    /// <summary>
    /// Source of items and events; replaced on every OnOpen.
    /// </summary>
    IStorePremiumInforProvider m_infoProvider;

    #region Unity

    void Awake()
    {
        if(btnClose != null)
        {
            EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
        }
    }
    #endregion

    #region Handlers

    void HandleBtnCloseClick()
    {
        GameUI.CloseDialog("StorePremium");
    }

    void OnTabFilterChanged(string filter)
    {
        if (m_infoProvider == null)
        {
            return;
        }
      
        // Each tab change rebuilds the whole list from the provider.
        m_type = filter;
        CreatItems(m_infoProvider.GetStorePremiumItems(m_type));
    }

    void HandleDataReady(bool iapDataReady)
    {
        // A false notification keeps the waiting view up.
        if(!iapDataReady)
        {
            return;
        }

        if(updatingRoot != null)
        {
            NGUITools.SetActive(updatingRoot.gameObject, false);
        }
        if(panelRoot != null)
        {
            NGUITools.SetActive(panelRoot.gameObject, true);
        }
        SetContent();
    }
    #endregion

    #region Protected Method
    private void SetContent()
    {
        if (m_infoProvider == null)
        {
            return;
        }        
        // The starting tab comes from the provider, not from the last tab the user chose.
        m_type = m_infoProvider.shopTypeStr;
        tabMgr.SwitchToTab(m_type, false);
        CreatItems(m_infoProvider.GetStorePremiumItems(m_type));
    }

    void PremiumItemClick(string itemId)
    {
        if (m_infoProvider == null)
        {
            return;
        }

        m_infoProvider.ShowDetail(itemId);
    }

    void HandleUpdateItem(UIStoreItemPremiumInfo itemInfo)
    {
        if (itemRoot != null && itemInfo != null)
        {
            if (itemPrefab != null)
            {
                // Depends on the naming in CreatStoreItem; an item not in the current list is
                // ignored.
                Transform target = itemRoot.transform.FindChild(itemPrefab.name + itemInfo.id);
                if (target != null)
                {
                    UIStoreItemPremium storeItem = target.GetComponent<UIStoreItemPremium>();
                    if (storeItem != null)
                    {
                        storeItem.SetInfo(itemInfo);
                    }
                }
            }
        }
    }

    public void CreatItems (ICollection<UIStoreItemPremiumInfo> listItems)
    {
        if (itemRoot != null)
        {
            // Old rows are always removed before the new list is built, so a null list leaves the
            // grid empty.
            OUtility.ClearChildren(itemRoot.transform);

            if (listItems != null)
            {
                foreach (var info in listItems) 
                {
                    if (info == null)
                    {
                        continue;
                    }
                    CreatStoreItem(info);
                }
            }
        }
        // Layout is deferred through a zero-delay Invoke, as in the package dialog, and runs even
        // when itemRoot is missing.
        Invoke("FilterAndSortItems", 0);
    }

    UIStoreItemPremium CreatStoreItem(UIStoreItemPremiumInfo itemInfo)
    {
        if (itemPrefab == null)
        {
            return null;
        }
        GameObject item = NGUITools.AddChild(itemRoot.gameObject, itemPrefab);
        // Naming each row prefab name plus id is what lets HandleUpdateItem find it later.
        item.name = itemPrefab.name + itemInfo.id;

        UIStoreItemPremium storeItem = item.GetComponent<UIStoreItemPremium>();
        if (storeItem == null)
        {
            // A prefab without UIStoreItemPremium gives no row; the instance is detached and
            // destroyed.
            itemRoot.RemoveChild(item.transform);
            NGUITools.Destroy(item);
            return null;
        }

        storeItem.SetInfo(itemInfo);

        return storeItem;
    }
    #endregion

    #region Private Method
    void FilterAndSortItems()
    {
        if (itemRoot == null)
        {
            return;
        }

        itemRoot.Reposition();

        if (itemScrollView != null)
        {
            itemScrollView.ResetPosition();
        }
    }
    #endregion

    #region IGameDialog implementation
    public bool OnOpen(object passby)
    {
        // Unsubscribing the previous provider first keeps handlers from being attached twice when
        // the dialog is reopened.
        if(m_infoProvider != null)
        {
            m_infoProvider.UpdateItem -= HandleUpdateItem;
            m_infoProvider.PremiumDataReady -= HandleDataReady;
            m_infoProvider = null;
        }

        // A wrong-typed passby leaves m_infoProvider null, so every handler then returns early.
        m_infoProvider = passby as IStorePremiumInforProvider;

        if (m_infoProvider == null)
        {
            Debug.LogError("Passby of Dialog \"StorePremium\" should be IStorePremiumInforProvider");
            return false;
        }

        if(updatingRoot != null)
        {
            NGUITools.SetActive(updatingRoot.gameObject, true);
        }
        if(panelRoot != null)
        {
            NGUITools.SetActive(panelRoot.gameObject, false);
        }

        // Content is not built here; it waits for PremiumDataReady with true.
        m_infoProvider.UpdateItem += HandleUpdateItem;
        m_infoProvider.PremiumDataReady += HandleDataReady;

        return false;
    }

    public bool OnClose()
    {
        return false;
    }
    #endregion
}
