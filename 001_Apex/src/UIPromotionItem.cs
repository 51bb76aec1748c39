/*
 * Shows a premium store offer. The first entry of the item list is the main item, drawn with the
 * offer's icon and that entry's count, and later entries fill the bonus slots in order. Real-money
 * offers show the formatted store price; other offers show the price number after a fixed prefix.
 */
using UnityEngine;
using System.Collections.Generic;
using net.velmevel.proto;
using System;

public class UIPromotionItem : MonoBehaviour
{
    /// <summary>
    /// One bonus slot in the prefab: root turns the slot on or off, while icon and name show the
    /// item.
    /// </summary>
    [Serializable]
    public class BonusItem
    {
        public GameObject root;
        public Transform icon;
        public UILabel name;
    }

    public Transform mainItemIcon;
    public Transform mainItemUnitIcon;
    public UILabel mainItemAmountValue;
    public BonusItem[] bonusItems;

    public UILabel labelPrice;
    public UIButton buttonBuy;

    UIStoreItemPremiumDetail m_info;

    public UIStoreItemPremiumDetail Info
    {
        get
        {
            return m_info;
        }
    }

    public void SetInfo(UIStoreItemPremiumDetail info)
    {
        // Stored before the list check, so Info returns the offer even when nothing is drawn.
        this.m_info = info;

        IList<UIGameThingInfo> listItemInfo = info.itemList;

        if (listItemInfo == null || listItemInfo.Count == 0)
        {
            return;
        }

        UIGameThingInfo mainItemInfo = listItemInfo[0];

        if (mainItemIcon != null)
         {
             UIUtility.SetImage(mainItemIcon, info.icon);
         }
         
        if (mainItemAmountValue != null)
        {
            mainItemAmountValue.text = mainItemInfo.count.ToString();
        }

        for (int i = 0; i < bonusItems.Length; ++i)
        {
            BonusItem thisItem = bonusItems[i];

            UIGameThingInfo bonusInfo = null;

            // Slot i shows list entry i + 1; with three entries and four slots, slots 0 and 1 show
            // entries 1 and 2, and slots 2 and 3 are hidden.
            if (i + 1 < listItemInfo.Count)
            {
                bonusInfo = listItemInfo[i + 1];
            }
            else
            {
                NGUITools.SetActive(thisItem.root, false);
                continue;
            }

            NGUITools.SetActive(thisItem.root, true);

            if (thisItem.icon != null)
            {
                UIUtility.SetImage(thisItem.icon, bonusInfo.icon);
            }

            if (thisItem.name != null)
            {
                string nameAndCount;

                // Produces a localized name followed by x5 for a count of 5.
                nameAndCount = UIUtility.GetLocal(bonusInfo.name) + 
                    " x" + 
                    bonusInfo.count;

                thisItem.name.text = nameAndCount;
            }
        }

        if (labelPrice != null)
        {
            labelPrice.text = info.isRealMoney ?
                info.formattedPrice :
                "?" + info.price;
        }
    }
}
