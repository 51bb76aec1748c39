/*
 * Base press and release handlers for loot entries. They show hero, item or rune tooltips
 * positioned relative to this object and hide them on release. OnItemPress tests the entry against
 * concrete UI types in a fixed order (hero, inventory item, rune list item, reward resource), and
 * the first match decides the tooltip; an unmatched entry shows nothing. Item details go through
 * the overridable GetItemDeail, so a subclass can change how an id becomes tooltip data.
 */
using UnityEngine;
using net.velmevel.proto;

public class UILootToolTipsHelper : MonoBehaviour
{
    protected virtual void Awake()
    {
    }

    protected virtual void OnHeroPress(UIBattleOpponentHeroItem heroItem)
    {
        if (heroItem == null)
            return;

        // Only PvE hero info gets a tooltip; any other hero kind is ignored.
        UIBattlePveHeroInfo heroInfo = heroItem.m_hero as UIBattlePveHeroInfo;
        if (heroInfo == null)
            return;

        // Tooltip position is the pressed item's location expressed relative to this helper's
        // transform.
        Vector3 pos = UIUtility.GetLocaltionPosition(transform, heroItem.transform);
        GameUI.Common.ShowHeroTips(pos, heroInfo);
    }

    protected virtual void OnHeroRelease(UIBattleOpponentHeroItem heroItem)
    {
        GameUI.Common.HideToolTips();
    }

    protected virtual void OnItemPress(IUIRewardItem item)
    {
        if (item == null)
        {
            return;
        }

        Vector3 pos = Vector3.zero;
        UIInventoryItemHero uiHero = item as UIInventoryItemHero;
        if (uiHero != null)
        {
            pos = UIUtility.GetLocaltionPosition(transform, uiHero.transform);
            var heroInfo = SnapshotUtility.CreateHeroTipsInfo(uiHero.heroId);
            if (heroInfo != null)
            {
                GameUI.Common.ShowHeroTips(pos, heroInfo);
            }

            return;
        }

        UIInventoryItem uiItem = item as UIInventoryItem;
        if (uiItem != null)
        {
            pos = UIUtility.GetLocaltionPosition(transform, uiItem.transform);

            string id = uiItem.Id;
            UICombatRewardDetail detail = GetItemDeail(id);
            // No tooltip when the id has no reward detail.
            if (detail == null)
            {
                return;
            }

            GameUI.Common.ShowItemTips(pos, detail);

            return;
        }

        UIRuneListItem uiRune = item as UIRuneListItem;
        if (uiRune != null)
        {
            pos = UIUtility.GetLocaltionPosition(transform, uiRune.transform);

            UIRuneItemInfo rune = uiRune.itemInfo;


            GameUI.Common.ShowRuneTips(pos, rune);

            return;
        }

        UIRewardItemResource uiResource = item as UIRewardItemResource;
        if (uiResource != null)
        {
            pos = UIUtility.GetLocaltionPosition(transform, uiResource.transform);

            UIGameThingInfo info = uiResource.gameThingInfo;

            if (info == null)
            {
                return;
            }

            UICombatRewardDetail newItem = null;

            // Common items use the stored detail, while EXP and Resource build one from the reward
            // info. Any other type, such as Chest, leaves newItem null and shows nothing.
            switch (info.itemType)
            {
                case UIItemType.Common:
                    newItem = GetItemDeail(info.id);
                    break;

                case UIItemType.EXP:
                    newItem = new UICombatRewardDetail();
                    newItem.icon = info.icon;
                    newItem.name = info.name;
                    newItem.count = info.count;
                    newItem.colorRank = info.colorRank;
                    // Experience is shown with no owned amount.
                    newItem.ownCount = 0;
                    newItem.description = "GAMETHING/PLAYER_EXP_DESC";
                    newItem.itemType = info.itemType;
                    break;

                case UIItemType.Resource:
                    newItem = new UICombatRewardDetail();
                    newItem.icon = info.icon;
                    newItem.name = info.name;
                    newItem.count = info.count;
                    newItem.colorRank = info.colorRank;
                    // ResNone is read from gemCurrency here rather than through GetResource.
                    if (info.resourceType == ResourceType.ResNone)
                    {
                        newItem.ownCount = PlayerMgr.Instance.GetLocalPlayer().gemCurrency;
                    }
                    else
                    {
                        newItem.ownCount = PlayerMgr.Instance.GetLocalPlayer().GetResource(info.resourceType);
                    }
                    
                    // The description key is the name key with "_DESC" appended: a name key N
                    // gives N_DESC.
                    newItem.description = newItem.name + "_DESC";
                    newItem.dropRateDesc = SnapshotUtility.GetCampaignDropRateLocTag((int)DropRateMaker.DropRateType.eDropRateType_RewardConvertDisplayRate);
                    newItem.itemType = info.itemType;
                    break;

            }

            if (newItem == null)
            {
                return;
            }

            // The reward's context is carried onto the detail in every case that reaches here.
            newItem.context = info.context;

            GameUI.Common.ShowItemTips(pos, newItem);

            return;
        }
    }

    protected virtual UICombatRewardDetail GetItemDeail(string id)
    {
        UICombatRewardDetail detail = SnapshotUtility.GetRewardDetail(id);

        return detail;
    }

    /// <summary>
    /// Hides whatever tooltip is open, whichever entry is released.
    /// </summary>
    protected virtual void OnItemRelease(IUIRewardItem item)
    {
        GameUI.Common.HideToolTips();
    }
}
