using System;
using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// Feeds the common buff panel with the local player's running buffs and the time each has
/// left. Launch shows it and follows the player's changes from then on.
/// </summary>
public class PlayerBuffsSnapshot : IUICommonBuffInfoProvider
{
    private static PlayerBuffsSnapshot s_instance = new PlayerBuffsSnapshot();

    public static PlayerBuffsSnapshot Instance
    {
        get { return s_instance; }
    }

    public event Action OnBuffInfoUpdate = delegate () { };

    private Player m_player;

    public void Launch()
    {
        Player player = PlayerMgr.Instance.GetLocalPlayer();
        if (m_player != player)
        {
            if (m_player != null)
            {
                m_player.OnPlayerDataChanged -= HandlePlayerDataChanged;
            }
            m_player = player;
            m_player.OnPlayerDataChanged += HandlePlayerDataChanged;
        }
        GameUICommon commonUI = GameUI.Common;
        if (commonUI != null)
        {
            commonUI.SetCommonBuff(this);
        }
    }

    private void HandlePlayerDataChanged(Player player)
    {
        OnBuffInfoUpdate();
    }

    /// <summary>Buffs that have not ended, with their seconds left.</summary>
    public IList<UICommonBuffInfo> GetBuffs()
    {
        List<UICommonBuffInfo> list = new List<UICommonBuffInfo>();
        if (m_player == null || m_player.buffs == null)
        {
            return list;
        }
        long now = OUtility.NowMilliSec;
        foreach (PlayerBuffItem buff in m_player.buffs.bonus)
        {
            if (buff.endTime <= now)
            {
                continue;
            }
            UICommonBuffInfo info = new UICommonBuffInfo();
            info.Id = buff.id;
            ResPlayerBuff res = PlayerBuffMgr.GetInfo(buff.id);
            info.icon = res != null ? res.icon : string.Empty;
            info.leftTime = (int)((buff.endTime - now) / 1000);
            list.Add(info);
        }
        return list;
    }
}
