/*
 * Confirmation dialog for selling a rune. SetContent stores the rune and provider, then fills the
 * stars, the tinted set icon and the slot shape with its prong count. It also fills the name with
 * level and the sell price. Confirm calls the provider's SellRune with the rune id and closes the
 * panel without checking a result.
 */
using UnityEngine;

public class UIRuneSellConfirmPanel : MonoBehaviour
{
    public UIButton btnConfirm;
    public UIButton btnClose;

    public UILabel sellItemName;
    public UIRuneSlot slotType;
    public UITexture icon;
    public StarRating stars;

    public UILabel labelPrice;

    IRuneInfoProvider m_infoProvider;
    UIRuneItemInfo m_item;

    public void SetContent(UIRuneItemInfo item, IRuneInfoProvider infoProvider)
    {
        // A null item or provider returns before anything is stored or drawn, so the panel keeps
        // showing the previous rune.
        if (item == null)
        {
            return;
        }

        if (infoProvider == null)
        {
            return;
        }

        m_item = item;
        m_infoProvider = infoProvider;

        if (stars != null)
        {
            stars.SetStars(m_item.rating);
        }

        if (icon != null)
        {
            UIUtility.SetTexture(icon, m_item.setInfo.iconStr);

            icon.color = m_item.frameColor;
        }

        if (slotType != null)
        {
            // The slot must be set before stats, because UIRuneSlot lights prongs under the
            // currently shown slot; slot is 1-based and is rejected with an error outside
            // 1..slots.Length.
            slotType.slot = m_item.slotIndex;
            slotType.stats = m_item.progNumber;
        }

        if (sellItemName != null)
        {
            string level = string.Format("Lv.{0}", item.level);

            // Uses the same name format as the info panel: "Lv.N", the localized name and the slot
            // index.
            sellItemName.text = string.Format(UIUtility.GetLocal("RUNE/RUNE_NAME_WITH_LEVEL"), level, UIUtility.GetLocal(item.name), item.slotIndex);

            sellItemName.color = item.frameColor;
        }

        if (labelPrice != null)
        {
            labelPrice.text = UIUtility.NumFormat(m_item.sellPrice);
        }

    }

    void Awake()
    {
        // Setup button callback
        if (btnConfirm != null)
        {
            EventDelegate.Add(btnConfirm.onClick, HandleBtnConfirmClick);
        }
        if (btnClose != null)
        {
            EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
        }
    }

    void HandleBtnConfirmClick()
    {
        // With no rune or provider stored, confirm does nothing and the panel stays open.
        if (m_infoProvider != null && m_item != null)
        {
            m_infoProvider.SellRune(m_item.id);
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
        if (m_item != null)
        {
            m_item = null;
        }
        if (m_infoProvider != null)
        {
            m_infoProvider = null;
        }
    }
}
