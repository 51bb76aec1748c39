/*
 * Chest room contract: chests are opened in batches and keys are bought, both reporting through
 * events whose first argument is a success flag and whose second is the chest; the opening event
 * also carries the items.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public interface IChestInfoProvider
{
    event System.Action<bool, UIChestInfo, IList<UIChestItemInfo>> openChestsCompleted;
    event System.Action<bool, UIChestInfo> purchaseKeyCompleted;

    /// <summary>获取箱子的列表</summary>
    IList<UIChestInfo> GetChests();

    /// <summary>尝试打开指定id的箱子</summary>
    bool OpenChests(string chestId, int batchCount);

    /// <summary>尝试购买钥匙</summary>
    void PurchaseKey(string chestId, int keyCount);

    //获得英雄
    void ChestGetNewHero(string heroId, bool relic);

    // 用户点击UI预置中的X, 导航回别的界面
    void TurnBack();
    //点击钥匙,跳到钻石代币界面
    void ToKeyStore();

    //当前时间段是否可免费打开
    bool CanDoFreeOpen(string id);

    // 点击解锁
    bool IsFreeLocked { get; }

    // 从动画回到奖门界面
    void ExitChestOpen();
}
