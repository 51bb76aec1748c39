/*
 * Builds the rows of the dungeon entrance list by joining each static dungeon definition with the
 * progress DungeonMgr holds, and hands play and back over to ClientContext. One shared object is
 * kept, and each GetInstance call asks for fresh progress and listens for a single list update.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The model of the dungeon (realm of legends) entrances: one row per dungeon with its tier and
/// tries, open once its node on the campaign map is. GetInstance asks the server for the
/// progress; OnRolDataReady follows the answer.
/// </summary>
public class DungeonListSnapshot : IRolCityEntrancesInfoProvider
{
    private static DungeonListSnapshot s_instance;

    /// <summary>
    /// The empty handler lets OnRolDataReady be raised without a null check.
    /// </summary>
    public event Action OnRolDataReady = delegate () { };

    public static DungeonListSnapshot GetInstance()
    {
        if (s_instance == null)
        {
            s_instance = new DungeonListSnapshot();
        }
        // Removing before adding keeps at most one subscription, so repeated calls before the
        // answer arrives still raise OnRolDataReady only once.
        DungeonMessage.onDungeonListUpdate -= s_instance.HandleDungeonListUpdate;
        DungeonMessage.onDungeonListUpdate += s_instance.HandleDungeonListUpdate;
        DungeonMessage.SendDungeonQueryReq();
        return s_instance;
    }

    private void HandleDungeonListUpdate()
    {
        // The handler removes itself, so later list pushes stay silent until GetInstance is called
        // again.
        DungeonMessage.onDungeonListUpdate -= HandleDungeonListUpdate;
        OnRolDataReady();
    }

    public IList<UIRolListItemInfo> GetRolList()
    {
        List<UIRolListItemInfo> list = new List<UIRolListItemInfo>();
        int capacity = GameCore.Configuration.GetInt("DungeonDailyTries", 0);
        foreach (ResDungeonDef def in DungeonMgr.AllDungeonDefs)
        {
            UIRolListItemInfo info = new UIRolListItemInfo();
            info.rolId = def.defId;
            info.icon = def.avialableIcon;
            info.name = def.locTagName;
            net.velmevel.proto.Dungeon dungeon = DungeonMgr.Instance[def.defId];
            // A dungeon the server has not reported yet shows as tier 0.
            info.tier = dungeon != null ? dungeon.tier : 0;
            info.triesCapacity = capacity;
            // Tries left are the daily capacity minus tries used, never below zero: a capacity of
            // 3 with 5 used gives 0, and with no progress yet all 3 remain.
            info.triesValue = Math.Max(0, capacity - (dungeon != null ? dungeon.tryTime : 0));
            info.locked = !CampaignMgr.Instance.CanDoCampaign(CampaignMgr.GetUniqueSpecialNodeName(def.defId));
            list.Add(info);
        }
        return list;
    }

    public void Play(string rolId)
    {
        ClientContext.Instance.SwitchIn(ContextNodeType.RolSetup,
            "Snapshot", DungeonSetupSnapshot.GetInstance(rolId));
    }

    public void TurnBack()
    {
        ClientContext.Instance.SwitchOut();
    }
}
