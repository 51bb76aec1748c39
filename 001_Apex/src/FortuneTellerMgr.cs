using System;
using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// The player's fortune teller: the free plays left, when they refill, the loot on the table
/// (the server's loot string, entries "thing:key:count" split by ';') and the last reward. It is
/// the fortune teller screen's info provider.
/// </summary>
public class FortuneTellerMgr : IFortuneTellerInfoProvider
{
    public event Action<int> OnResult;

    public int fortuneTellerCount;
    public int fortuneTellerRefreshedTime;

    private List<GameThingInfo> m_loot = new List<GameThingInfo>();
    private GameThingInfo m_reward;
    private int? m_requestedRefreshTime;

    public void InitFortuneTeller(int count, int refreshedTime, string lootStr)
    {
        fortuneTellerCount = count;
        fortuneTellerRefreshedTime = refreshedTime;
        m_loot.Clear();
        if (string.IsNullOrEmpty(lootStr))
        {
            return;
        }
        foreach (string entry in lootStr.Split(';'))
        {
            string[] parts = entry.Split(':');
            GameThing thing;
            int number;
            if (parts.Length == 3 && Enum.TryParse(parts[0], out thing) && int.TryParse(parts[2], out number))
            {
                GameThingInfo info = new GameThingInfo();
                info.thing = thing;
                info.key = parts[1];
                info.count = number;
                m_loot.Add(info);
            }
        }
    }

    /// <summary>Keeps the reward and tells the screen where on the table it lies (-1 when not there).</summary>
    public void DoRewardRsp(GameThingInfo reward)
    {
        m_reward = reward;
        if (fortuneTellerCount > 0)
        {
            fortuneTellerCount--;
        }
        int index = m_loot.FindIndex(l => reward != null && l.thing == reward.thing && l.key == reward.key && l.count == reward.count);
        if (OnResult != null)
        {
            OnResult(index);
        }
    }

    public static void SendRefreshDataReq()
    {
        MessageBody body = new MessageBody();
        body.fortuneTellerInfoReq = new MsgFortuneTellerInfoReq();
        ONetworkClient.Instance.RequestServer(MessageId.MSG_FORTUNE_TELLER_INFO_REQ, body);
    }

    public static void SendDoRewardReq(bool costGem)
    {
        MsgFortuneTellerDoRewardReq req = new MsgFortuneTellerDoRewardReq();
        req.costGem = costGem;
        MessageBody body = new MessageBody();
        body.fortuneTellerDoRewardReq = req;
        ONetworkClient.Instance.RequestServer(MessageId.MSG_FORTUNE_TELLER_DOREWARD_REQ, body);
    }

    #region IFortuneTellerInfoProvider

    /// <summary>
    /// Once the refresh time has passed, the new table is asked for (once per refresh time), and the
    /// screen counts one more second for it: at 0 the screen reloads the table and reads this again.
    /// </summary>
    public int refreshRemainTime
    {
        get
        {
            int remain = fortuneTellerRefreshedTime - OUtility.NowSecond;
            if (remain > 0)
            {
                return remain;
            }
            if (m_requestedRefreshTime != fortuneTellerRefreshedTime)
            {
                m_requestedRefreshTime = fortuneTellerRefreshedTime;
                SendRefreshDataReq();
            }
            return 1;
        }
    }

    public bool isFreePlay
    {
        get { return fortuneTellerCount > 0; }
    }

    public int gemCurrency
    {
        get { return PlayerMgr.Instance.GetLocalPlayer().gemCurrency; }
    }

    /// <summary>A free play if one is left, else one paid in gems if the player has them.</summary>
    public bool PlayLoot()
    {
        if (isFreePlay)
        {
            SendDoRewardReq(false);
            return true;
        }
        if (gemCurrency < GameCore.Configuration.GetInt("FortuneTellerGemCost", 0))
        {
            return false;
        }
        SendDoRewardReq(true);
        return true;
    }

    public UIGameThingInfo GetReward()
    {
        if (m_reward == null)
        {
            return null;
        }
        UIGameThingInfo info = new UIGameThingInfo();
        SnapshotUtility.GtToCombatReward(m_reward, info);
        return info;
    }

    public IList<UIFortuneTellerLootItemInfo> GetLootList()
    {
        List<UIFortuneTellerLootItemInfo> list = new List<UIFortuneTellerLootItemInfo>();
        for (int i = 0; i < m_loot.Count; i++)
        {
            UIGameThingInfo display = new UIGameThingInfo();
            SnapshotUtility.GtToCombatReward(m_loot[i], display);
            UIFortuneTellerLootItemInfo item = new UIFortuneTellerLootItemInfo();
            item.index = i;
            item.icon = display.icon;
            item.count = m_loot[i].count;
            item.itemType = m_loot[i].thing;
            list.Add(item);
        }
        return list;
    }

    #endregion
}
