/*
 * Displays one armory entry in a list. SetInfo stores the item and sets the name, icon, stars and
 * unlock text. It also toggles the locked, unlocked, upgradeable and equipped views from the
 * item's flags. A click sends the item's ID to ancestors as OnButtonSelectClicked.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIArmoryListItem : MonoBehaviour
{
    public UILabel labelName;
    public Transform icon;
    public UIArmoryItemStatePanel state_unlocked;
    public Transform state_locked;
    public UILabel labelUnlockInfo;
    public StarRating stars;
    public Transform upgradeable;
    public Transform equipped;

    private UIArmoryItemInfo m_info;
    private UIButton m_btnItem;

    public UIArmoryItemInfo Info
    {
        get
        {
            return m_info;
        }
    }

    void Awake()
    {
        // The button is optional, and without it the entry cannot be clicked or disabled.
        m_btnItem = GetComponent<UIButton>();

        if (m_btnItem != null)
        {
            EventDelegate.Add(m_btnItem.onClick, HandleOnButtonClick);
        }
    }

    void HandleOnButtonClick()
    {
        if (m_info != null)
        {
            // This uses the default SendMessageOptions, so Unity logs an error if no ancestor
            // handles OnButtonSelectClicked.
            SendMessageUpwards("OnButtonSelectClicked", m_info.itemID);
        }
    }

    public void SetInfo(UIArmoryItemInfo info)
    {
        // A null argument keeps the previously shown item and its Info.
        if (info == null)
        {
            return;
        }

        m_info = info;

        if (labelName != null)
        {
            labelName.text = info.name;
        }

        if (icon != null)
        {
            UIUtility.SetImage(icon, info.icon);
        }

        if (state_unlocked != null)
        {
            NGUITools.SetActive(state_unlocked.gameObject, !info.locked);
            // The base stats are rebuilt even when the item is locked and this view is hidden.
            state_unlocked.CreateStats(info.baseStats);
        }

        if (state_locked != null)
        {
            NGUITools.SetActive(state_locked.gameObject, info.locked);
        }

        if (upgradeable != null)
        {
            // The upgrade marker shows only if the item can be upgraded and is not already at max
            // level.
            NGUITools.SetActive(upgradeable.gameObject, info.upgradeable && !info.levelMax);
        }

        if (equipped != null)
        {
            NGUITools.SetActive(equipped.gameObject, info.equipped);
        }

        if (m_btnItem != null)
        {
            // Locked items stay visible but cannot be clicked.
            m_btnItem.isEnabled = !info.locked;
        }

        if (stars != null)
        {
            stars.SetStars(info.rating);
        }

        if (labelUnlockInfo != null)
        {
            labelUnlockInfo.text = info.requirement;
        }
    }
}
