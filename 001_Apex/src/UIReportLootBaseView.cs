/*
 * Base view that fills a container with reward icons, picking a prefab by item type for each
 * reward. CreateRewards clears the container, adds up to REWARD_ITEM_MAX items through
 * CreateRewardItem, re-lays out any UIGrid and schedules FilteRewardScrollView to reset the scroll
 * view. CreateRewardItem instantiates the prefab, disables its GameUIPlaySound and passes the
 * reward with the click and press flags to its IUIRewardItem component.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using net.velmevel.proto;

public class UIReportLootBaseView : UILootToolTipsHelper
{
    public UIScrollView rewardScrollView;
    public Transform rewardItemRoot;

    // 掉落展现模板
    public GameObject rewardItemResource;
    public GameObject rewardItemNormal;
    public GameObject rewardItemStone;
    public GameObject rewardTocChest;
    public GameObject rewardRune;
    public GameObject rewardHero;
    public GameObject noRewards;
    public int REWARD_ITEM_MAX = 10;

    protected void CreateRewards(IList<UIGameThingInfo> rewards, Transform itemRoot, bool clickable = false, bool pressable = false)
    {
        if (itemRoot == null)
        {
            return;
        }

        // Children are cleared before the empty check, so a null or empty list leaves the
        // container empty.
        OUtility.ClearChildren(itemRoot);

        if (rewards == null || rewards.Count == 0)
        {
            return;
        }

        // Example: with 14 rewards and the default limit of 10, only the first 10 are shown.
        int count = Mathf.Min(REWARD_ITEM_MAX, rewards.Count);
        for(int i = 0; i < count; i++)
        {
            CreateRewardItem(rewards[i], itemRoot, clickable, pressable);
        }

        UIGrid grid = itemRoot.GetComponent<UIGrid>();
        if (grid != null)
        {
            // The grid is enabled and repositioned so the newly added children are laid out.
            grid.enabled = true;
            grid.Reposition();
        }

        // Invoke with zero delay defers the scroll reset instead of running it within this call.
        Invoke("FilteRewardScrollView", 0);
    }

    protected void FilteRewardScrollView()
    {
        if (rewardScrollView != null)
        {
            rewardScrollView.ResetPosition();
        }
    }

    public virtual void ForceUpdateScrollView()
    {
        if (rewardItemRoot != null)
        {
            var grid = rewardItemRoot.GetComponent<UIGrid>();
            if (grid != null)
            {
                grid.enabled = true;
                grid.Reposition();
            }
        }

        if (rewardScrollView != null)
        {
            rewardScrollView.ResetPosition();
        }
    }

    protected GameObject CreateRewardItem(UIGameThingInfo reward, Transform itemRoot, bool clickable, bool pressable = false)
    {
        if (reward == null)
            return null;

        GameObject rwMould = null;
        // Any item type without a case leaves rwMould null, so no item is created.
        switch (reward.itemType)
        {
            case UIItemType.Resource:
            case UIItemType.Common:
              case UIItemType.EXP:
                rwMould = rewardItemResource;
                break;
            case UIItemType.Item:
                rwMould = rewardItemNormal;
                break;
            case UIItemType.Stone:
                rwMould = rewardItemStone;
                break;
            case UIItemType.Hero:
                rwMould = rewardHero;
                break;
            case UIItemType.Rune:
                rwMould = rewardRune;
                break;
        }

        if (rwMould == null)
            return null;

        var itemGo = NGUITools.AddChild(itemRoot.gameObject, rwMould);

        var audioCmp = itemGo.GetComponent<GameUIPlaySound>();
        if (audioCmp != null)
        {
            // The sound component on the new instance is turned off, so the reward icon doesn't
            // play it.
            audioCmp.enabled = false;
        }

        var rwCpt = itemGo.GetComponent<IUIRewardItem>();
        if (rwCpt == null)
        {
            // Prefabs without an IUIRewardItem component are destroyed and yield null.
            UnityEngine.Object.Destroy(itemGo);
            return null;
        }

        rwCpt.SetInfo(reward);
        rwCpt.SetClickable(clickable);
        rwCpt.SetPressable(pressable);

        return itemGo;
    }
}
