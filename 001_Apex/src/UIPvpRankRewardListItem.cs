/*
 * Extends the ranking row with a reward strip. After the base labels are filled, the info must be
 * a UIRankListRewardInfo. Its rewards become cards under rewardRoot, each cloned from a prefab
 * picked by item type, and then the requirements and reward tables are laid out again.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIPvpRankRewardListItem : UIPvpRankListBaseItem
{
    public GameObject rewardItemResource;
    public GameObject rewardItemNormal;
    public GameObject rewardItemStone;
    public GameObject rewardRune;
    public UITable rewardRoot;
    public UITable requirements;
    
    public UIPvpRankRewardListItem()
    {

    }

    public override bool SetContent(UIRankListItemBaseInfo itemInfo)
    {
        bool retValue = base.SetContent(itemInfo);

        UIRankListRewardInfo info = itemInfo as UIRankListRewardInfo;
        if (info == null)
        {
            // The base labels stay filled even though false is returned.
            return false;
        }

        CreatRewardItems(info.rewards);
        if (requirements != null)
        {
            requirements.enabled = true;
            requirements.Reposition();
        }

        return retValue;
    }

    private void CreatRewardItems(ICollection<UICombatReward> items)
    {
        if (rewardRoot != null)
        {
            // Old cards are cleared before the null check, so null rewards leave an empty strip
            // instead of the previous row's cards.
            OUtility.ClearChildren(rewardRoot.transform);
            if (items == null)
            {
                return;
            }

            foreach (UICombatReward item in items)
            {
                if (item == null)
                {
                    continue;
                }
                CreatRewardItem(item);
            }
            // Invoke with a zero delay moves the reward table's Reposition to a later frame
            // instead of running it right after the cards are added.
            Invoke("FilterAndSortItems", 0);
        }
    }

    private GameObject CreatRewardItem(UICombatReward reward)
    {
        GameObject itemObj = null;
        // Resource, Chest and Common share one prefab, and Stone and Hero share another; any other
        // type, or an unassigned prefab, gives no card and null.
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

        GameObject card = NGUITools.AddChild(rewardRoot.gameObject, itemObj);
        IUIRewardItem rewardItem = card.GetComponent<IUIRewardItem>();
        if (rewardItem == null)
        {
            // A clone without an IUIRewardItem component is destroyed at once, so no blank card
            // stays under the table.
            UnityEngine.Object.Destroy(card);
            return null;
        }

        rewardItem.SetInfo(reward);
        rewardItem.SetClickable(false);

        return card;
    }

    private void FilterAndSortItems()
    {
        if (rewardRoot == null)
        {
            return;
        }

        rewardRoot.Reposition();
    }
}
