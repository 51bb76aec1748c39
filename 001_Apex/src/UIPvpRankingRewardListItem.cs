/*
 * Shows one entry of a rotating PVP reward list: a day label, the reward's name, and a single
 * reward card built under rootTran from a prefab chosen by the reward's item type.
 */
using UnityEngine;

public class UIPvpRankingRotateRewardInfo:UIGameThingInfo
{
    /// <summary>
    /// Day number appended to the "PVP/DAY" localization key.
    /// </summary>
    public int day;
}

public class UIPvpRankingRotateRewardItem : MonoBehaviour
{
    public GameObject rewardItemResource;
    public GameObject rewardItemNormal;
    public GameObject rewardItemStone;
    public GameObject rewardRune;
    public Transform rootTran;
    public UILabel itemName;
    public UILabel dayValue;
    
    public void SetContent(UIPvpRankingRotateRewardInfo rewardItem)
    {
        if(rewardItem == null)
        {
            return;
        }

        // This sets count to zero on the caller's own info object, so the card built below
        // receives a count of 0.
        rewardItem.count = 0;

        if (dayValue != null)
        {
            // Day 3, for example, looks up the key "PVP/DAY3".
            dayValue.text = UIUtility.GetLocal("PVP/DAY" + rewardItem.day);
        }

        if(itemName != null)
        {
            if (rewardItem.itemType == UIItemType.Rune)
            {
                var runeInfo = rewardItem.runeInfo;
                // For rune level 5 this gives "Lv.5", passed as the first format argument ahead of
                // the localized rune name and the slot index.
                var level = string.Format("Lv.{0}", runeInfo.level);
                itemName.text = string.Format(UIUtility.GetLocal("RUNE/RUNE_NAME_WITH_LEVEL"), level, UIUtility.GetLocal(runeInfo.name), runeInfo.slotIndex);
                itemName.color = runeInfo.frameColor;
            }
            else
            {
                itemName.text = UIUtility.GetLocal(rewardItem.name);
                // Non-rune names are reset to white so a color left by an earlier rune entry does
                // not remain.
                itemName.color = Color.white;
            }
        }

        if (rootTran != null)
        {
            // Earlier cards are removed so only the reward set by this call is shown.
            OUtility.ClearChildren(rootTran);
        }

        CreatRewardItem(rewardItem);
    }

    /// <summary>
    /// Resource, Chest and Common share a prefab, and Stone and Hero share another; unmatched types
    /// get no card, and a clone without IUIRewardItem is destroyed, both returning null.
    /// </summary>
    private GameObject CreatRewardItem(UIGameThingInfo reward)
    {
        GameObject itemObj = null;
        switch (reward.itemType)
        {
            case UIItemType.Resource:
                case UIItemType.Chest:
            case UIItemType.Common:
                itemObj = rewardItemResource;
                break;
            case UIItemType.Item:
                itemObj = rewardItemNormal;
                break;
            case UIItemType.Stone:
            case UIItemType.Hero:
                itemObj = rewardItemStone;
                break;
            case UIItemType.Rune:
                itemObj = rewardRune;
                break;
            default:
                break;
        }

        if (itemObj == null)
        {
            return null;
        }

        GameObject card = NGUITools.AddChild(rootTran.gameObject, itemObj);
        IUIRewardItem rewardItem = card.GetComponent<IUIRewardItem>();
        if (rewardItem == null)
        {
            UnityEngine.Object.Destroy(card);
            return null;
        }

        rewardItem.SetInfo(reward);
        rewardItem.SetClickable(false);

        return card;
    }
}
