/*
 * Confirms a store purchase. OnOpen casts the passby to UIStoreConfirmationInfo, and SetInfo keeps
 * it in m_info and fills the stock, amount and item views. It shows either a plain description or
 * a rune stat panel, and enables purchase only when the price is affordable and stock remains. The
 * purchase click checks stock again, closes the dialog and only then hands the item to the confirm
 * callback. Awake must run before SetInfo so the label's original colour is captured first.
 */
using UnityEngine;
using System;
using I2.Loc;

/// <summary>
/// Passby for this dialog: the item to buy, the currency its price is checked against, and the
/// callback run on confirm.
/// </summary>
public class UIStoreConfirmationInfo
{
    public UIStoreItemInfo item;
    public CurrencyType currencyType;
    public Action<UIStoreItemInfo> confirmCallback;
}

public class GameDialogStoreConfirmation :
    MonoBehaviour,
    IGameDialog
{
    #region Inspector

    public UILabel labelInStock;

    public UILabel labelAmount;

    public UILabel labelDescription;
    public Transform runeDescription;
    public UILabel setStat;
    public RuneStatsCfg[] stats;

    public UIButton buttonClose;
    public UIButton buttonPurchase;
    public UIStoreItemGeneric itemGeneric;

    /// <summary>
    /// Tint for the stock label when the stock is zero or below.
    /// </summary>
    public Color noStockColor = Color.red;

    #endregion

    #region Private Field

    UIStoreConfirmationInfo m_info;
    /// <summary>
    /// Holds the stock label's authored colour so it can be restored after noStockColor was
    /// applied.
    /// </summary>
    Color m_inStockColor = Color.white;

    #endregion

    #region Unity

    void Awake()
    {
        if(buttonClose != null)
        {
            EventDelegate.Add(buttonClose.onClick, HandleOnButtonCloseClick);
        }

        if(buttonPurchase != null)
        {
            EventDelegate.Add(buttonPurchase.onClick, HandleOnButtonPurchaseClick);
        }
        
        if (labelInStock != null)
        {
            // Captured before any SetInfo call recolours the label, so this is the authored
            // colour.
            m_inStockColor = labelInStock.color;
        }
    }

    #endregion

    #region Handlers

    void HandleOnButtonCloseClick()
    {
        GameUI.CloseDialog("StoreConfirmation");
    }

    void HandleOnButtonPurchaseClick()
    {
        // Without info or a callback, the click does nothing and the dialog stays open.
        if(m_info == null || m_info.confirmCallback == null)
        {
            return;
        }

        // Stock is checked again at click time; on zero or less a sold-out warning is shown and
        // the dialog stays open.
        if (m_info.item.inStock <= 0)
        {
            GameUI.Message(ScriptLocalization.Get("STORE/ITEM_SOLD_OUT"), GameUI.MessageType.Warning);
            return;
        }

        // The dialog closes before the callback runs, so the callback sees it already closed.
        GameUI.CloseDialog("StoreConfirmation");

        m_info.confirmCallback(m_info.item);
    }
    #endregion

    #region Protected Method

    protected virtual void SetInfo(UIStoreConfirmationInfo info)
    {
        m_info = info;

        var storeItemInfo = info.item;

        // Affordability is computed once here; the button state does not follow later balance
        // changes until SetInfo runs again.
        bool canAfford = UIStoreItem.CheckForPrice(info.currencyType, storeItemInfo.price);
        var hasItemInStore = storeItemInfo.inStock > 0;

        if (labelInStock != null)
        {
            labelInStock.color = hasItemInStore ? m_inStockColor : noStockColor;
            labelInStock.text = storeItemInfo.inStock.ToString();
        }

        if (itemGeneric != null)
        {
            itemGeneric.SetInfo(storeItemInfo, m_info.currencyType);
        }

        var runeInfo = storeItemInfo.runeInfo;
        if (labelDescription != null)
        {
            // The description label and the rune panel are shown exclusively: the description is
            // shown for non-rune items, the rune panel for runes.
            NGUITools.SetActive(labelDescription.gameObject, runeInfo == null);
            UIUtility.SetLocal(labelDescription, storeItemInfo.description);
        }

        if (runeDescription != null)
        {
            NGUITools.SetActive(runeDescription.gameObject, runeInfo != null);
            // Called even when the panel is hidden; it returns at once for a null rune.
            SetRuneDescription(runeInfo);
        }

        if (labelAmount != null)
        {
            labelAmount.text = storeItemInfo.count.ToString();
        }

        if (buttonPurchase != null)
        {
            // For example, an affordable item with inStock 0 still gets a disabled button.
            buttonPurchase.isEnabled = canAfford && hasItemInStore;
        }
    }

    private void SetRuneDescription(UIRuneItemInfo runeInfo)
    {
        if (runeInfo == null)
        {
            return;
        }

        if (setStat != null && runeInfo.setInfo.setStat != null)
        {
            // Fills the localized format with the required set count, the localized stat name and
            // the stat value, in that order.
            setStat.text = string.Format(UIUtility.GetLocal("RUNE/SET_N_ATTR"), runeInfo.setInfo.setRequireCount, UIUtility.GetLocal(runeInfo.setInfo.setStat.statsName), runeInfo.setInfo.setStat.value);
        }

        if (stats != null)
        {
            // Fills stat rows by index; each configured row is paired with runeInfo.stats at the
            // same index.
            for (int i = 0; i < stats.Length; i++)
            {
                RuneStatsCfg info = stats[i];
                if (info != null)
                {
                    // Rows beyond the rune's stat count are blanked; for example, 4 rows and 2
                    // stats clear rows 2 and 3.
                    if (runeInfo.stats.Length <= i)
                    {
                        if (info.name != null)
                            info.name.text = string.Empty;
                        if (info.value != null)
                            info.value.text = string.Empty;
                        if (info.upgradeValue != null)
                            info.upgradeValue.text = string.Empty;
                    }
                    else
                    {
                        var detail = runeInfo.stats[i];
                        if (info.name != null)
                        {
                            UIUtility.SetLocal(info.name, detail.statsName);
                        }

                        if (info.value != null)
                        {
                            info.value.text = detail.value;
                        }

                        if (info.upgradeValue != null)
                        {
                            info.upgradeValue.text = detail.upgradeValue;
                        }
                    }
                }
            }
        }
    }

    #endregion

    #region IGameDialog implementation
    public virtual bool OnOpen(object passby)
    {
        // A null or wrong-typed passby logs an error and leaves the previous contents and m_info
        // in place.
        UIStoreConfirmationInfo info = passby as UIStoreConfirmationInfo;
        if(info == null)
        {
            Debug.LogError("Passby of dialog \"StoreConfirmation\" should be UIStoreConfirmationInfo");
            return false;
        }

        SetInfo(info);

        return false;
    }

    public virtual bool OnClose()
    {
        return false;
    }
    #endregion
}
