/*
 * Offers to buy keys for a chest. OnOpen takes a UIChestOutOfKeysInfo, subscribes to its
 * provider's purchase-completed event, and fills the key icon, count, message and total cost.
 * Confirm asks the provider to buy. The outcome comes back through the event, which shows a
 * message and, only on success, runs the caller's callback and closes the dialog. The subscription
 * is dropped on the next OnOpen, or when the dialog is disabled while the provider is set.
 */
using System;
using UnityEngine;

/// <summary>
/// Passby for the dialog; purchaseCount defaults to a single key.
/// </summary>
public class UIChestOutOfKeysInfo
{
    public IChestInfoProvider infoProvider;
    public UIChestInfo chest;
    /// <summary>
    /// Called with the chest, and only after a successful purchase.
    /// </summary>
    public Action<UIChestInfo> purchasedCallback;
    public int purchaseCount = 1;
}

public class GameDialogChestOutOfKeys : MonoBehaviour, IGameDialog
{
    public Transform iconKey;
    public UILabel labelQuantity;
    public UILabel labelMsg;
    public UILabel labelCost;
    public UITable tableCost;
    public UIButton buttonClose;
    public UIButton buttonConfirm;

    private UIChestOutOfKeysInfo m_info;

    private void Start()
    {
        if (buttonClose != null)
        {
            EventDelegate.Add(buttonClose.onClick, HandleOnButtonCloseClick);
        }
        if (buttonConfirm != null)
        {
            EventDelegate.Add(buttonConfirm.onClick, HandleOnButtonConfirmClick);
        }
    }

    private void OnDisable()
    {
        if (m_info != null)
        {
            if (m_info.infoProvider != null)
            {
                // Unsubscribing here stops a hidden dialog from reacting to later purchase
                // results.
                m_info.infoProvider.purchaseKeyCompleted -= OnPurchaseKeyCompleted;
                m_info = null;
            }
        }
    }

    private void HandleOnButtonCloseClick()
    {
        GameUI.CloseDialog("ChestOutOfKeys");
    }

    private void HandleOnButtonConfirmClick()
    {
        if (m_info == null || m_info.infoProvider == null)
        {
            return;
        }

        // Make purchase
        m_info.infoProvider.PurchaseKey(m_info.chest.id, m_info.purchaseCount);
    }

    private void OnPurchaseKeyCompleted(bool success, UIChestInfo chest)
    {
        if (success)
        {
            // Notify user
            GameUI.Message(UIUtility.GetLocal("CHEST/PURCHASE_KEYS_SUCCESS_MSG"), GameUI.MessageType.Success);
        }
        else
        {
            // Notify user
            GameUI.Message(UIUtility.GetLocal("CHEST/PURCHASE_KEYS_FAILURE_MSG"), GameUI.MessageType.Warning);
        }

        // Close dialog if success
        if (success)
        {
            if (m_info != null)
            {
                if (m_info.purchasedCallback != null)
                {
                    // Invoke callback
                    m_info.purchasedCallback(chest);
                }
            }

            GameUI.CloseDialog("ChestOutOfKeys");
        }
    }

    public virtual bool OnOpen(object passby)
    {
        // The handler is removed from any previous provider first, so reopening never leaves two
        // subscriptions.
        if (m_info != null)
        {
            if (m_info.infoProvider != null)
            {
                m_info.infoProvider.purchaseKeyCompleted -= OnPurchaseKeyCompleted;
            }
        }

        UIChestOutOfKeysInfo info = passby as UIChestOutOfKeysInfo;
        if (info == null)
        {
            Debug.LogError("Passby of dialog \"ChestOutOfKeys\" should be UIChestOutOfKeysInfo");
            return false;
        }

        m_info = info;
        if (m_info.infoProvider != null)
        {
            m_info.infoProvider.purchaseKeyCompleted += OnPurchaseKeyCompleted;
        }

        if (info.chest != null)
        {
            if (iconKey != null)
            {
                UIUtility.SetImage(iconKey, info.chest.keyIcon);
            }
            if (labelQuantity != null)
            {
                labelQuantity.text = info.purchaseCount.ToString();
            }
            if (labelMsg != null)
            {
                labelMsg.text = string.Format(UIUtility.GetLocal("CHEST/OUT_OF_KEYS_MSG"), info.purchaseCount, UIUtility.GetLocal(info.chest.keyName));
            }
            if (labelCost != null)
            {
                // Example: a key price of 25 and a count of 3 shows 75.
                int cost = info.chest.keyPrice * info.purchaseCount;
                labelCost.text = cost.ToString();

                if (tableCost != null)
                {
                    tableCost.Reposition();
                }
            }
        }

        SoundMgr.PlayUISound("chest_out_of_keys");

        return false;
    }

    public virtual bool OnClose()
    {
        return false;
    }
}
