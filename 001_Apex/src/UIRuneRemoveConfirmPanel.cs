/*
 * Confirmation dialog for removing an equipped rune. SetContent shows the removal cost and
 * remembers the rune and provider. Confirm asks the provider to remove the rune from its slot. The
 * cost is tinted red when it exceeds the provider's gold and in the normal gold tint otherwise.
 */
using UnityEngine;

public class UIRuneRemoveConfirmPanel : MonoBehaviour
{
    public UIButton btnConfirm;
    public UIButton btnClose;

    public UILabel removeCost;

    IRuneInfoProvider m_infoProvider;
    UIRuneItemInfo m_item;

    public void SetContent(UIRuneItemInfo item, IRuneInfoProvider infoProvider)
	{
        // A null item or provider returns early and leaves the previously stored rune and cost
        // text unchanged.
        if (item == null) 
        {
            return;
        }

        if (infoProvider == null) 
        {
            return;
        }

        if (removeCost != null)
        {
            string colorText;

            // The colour codes are NGUI inline colour tags placed before the formatted number; a
            // cost equal to the gold counts as affordable.
            if(item.removeCost > infoProvider.gold)
            {
                colorText = "[ff0000]{0}";
            }
            else 
            {
                colorText = "[E7AA5A]{0}";
            }

            removeCost.text = string.Format(colorText, UIUtility.NumFormat(item.removeCost));
        }

        m_item = item;
        m_infoProvider = infoProvider;
    }

    void Awake()
    {
        // Setup button callback
        if (btnConfirm != null) {
            EventDelegate.Add(btnConfirm.onClick, HandleBtnConfirmClick);
        }
        if (btnClose != null) {
            EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
        }
    }

    void HandleBtnConfirmClick()
    {
        if (m_infoProvider != null && m_item != null) {
            // The panel stays open when RemoveRune returns false; with no rune or provider stored,
            // confirm just closes it.
            if (m_infoProvider.RemoveRune(m_item.slotIndex, m_item.id)) {
                HandleBtnCloseClick();
            }
        } else {
            HandleBtnCloseClick();
        }
    }

    void HandleBtnCloseClick()
    {
        m_item = null;
        m_infoProvider = null;

        NGUITools.SetActive(gameObject, false);
    }

    void OnDisable()
    {
        // Clearing on disable means hiding the panel by any route forgets the rune and provider.
        if (m_item != null) {
            m_item = null;
        }
        if (m_infoProvider != null) {
            m_infoProvider = null;
        }
    }
}
