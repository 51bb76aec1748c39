/*
 * Alliance raid list: ReqGetRaidData fetches data announced by OnRaidDataReady, single items
 * refresh through UpdateRaidItem, and chapter ids drive the go, unlock and lock-mask actions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public interface IAllianceRaidInfoProvider
{
    event Action OnRaidDataReady;
    event Action<UIAllianceRaidItemInfo> UpdateRaidItem;

    void ReqGetRaidData();

    /// <summary>获取自己的联盟积分</summary>
    int alliancePoint { get; }

    /// <summary>返回raid列表</summary>
    ICollection<UIAllianceRaidItemInfo> GetRaidList();

    /// <summary>点击执行</summary>
    bool RaidGo(string chapterId);

    /// <summary>点击解锁</summary>
    bool RaidUnlock(string chapterId);

    /// <summary>点击遮罩</summary>
    void LockMaskClick(string chapterId);
}
