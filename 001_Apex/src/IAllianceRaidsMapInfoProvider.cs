/*
 * Raid map screen contract: it reports the current chapter, daily tries and remaining time, and
 * handles loot requests by item id, with per-item updates arriving through OnRequestLootInfoUpdate
 * and list-wide changes through OnRaidRequestUpdate.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public interface IAllianceRaidsMapInfoProvider
{
    event Action OnChapterSelected;
    event Action OnRaidDataReady;
    event Action OnRaidRequestUpdate;
    event Action<UIRaidRequestLootInfo> OnRequestLootInfoUpdate;
    event Action OnAllianceUpdate;

    int maxDailyTries { get; }

    int curDailyTries { get; }

    int remainTime { get; }

    void TurnBack();

    UIChapterInfo GetCurChapterInfo();

    void OnStartUpdate();

    /// <summary>开始拉去碎片请求状态</summary>
    bool SendReqLootListInfo();

    /// <summary>发送对碎片的请求</summary>
    bool SendRequest(string itemId, bool inQueue);

    /// <summary>获取碎片列表</summary>
    List<UIRaidRequestLootInfo> GetLootList();

    /// <summary>单个碎片信息</summary>
    UIRaidRequestLootDetailInfo GetRaidLootDetail(string itemId);
}
