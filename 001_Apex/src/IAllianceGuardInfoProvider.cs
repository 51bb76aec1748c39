/*
 * Serves the alliance guardian screen. ReqGuardianData asks for data and OnGuardianDataReady
 * carries no payload, so handlers read it back through the list, count, lock, income and tip
 * getters. Heroes are dispatched or recalled by string id, and both calls report through a bool;
 * DispatchHero also takes an optional index that defaults to 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public interface IAllianceGuardInfoProvider
{
    event Action OnGuardianDataReady;

    /// <summary>守护英雄的最大部署数量</summary>
    int deployMaxCount { get; }

    /// <summary>守护英雄当前部署数量</summary>
    int deployCurCount { get; }

    /// <summary>获取自己派遣的守护英雄的列表</summary>
    ICollection<UIAllianceGuardianOwnItemInfo> GetDispatchGuardianList();

    /// <summary>获取全部可领取的英雄列表</summary>
    ICollection<UIAllianceGuardianItemBaseInfo> GetAllGuardianList();

    /// <summary>获取自己的守护英雄列表</summary>
    ICollection<UIAllianceGuardianItemBaseInfo> GetOwnHeroList();

    /// <summary>获取等待解锁的英雄信息</summary>
    UIAllianceGuardianOwnItemInfo GetLockInfo();

    /// <summary>派遣指定的英雄</summary>
    bool DispatchHero(string heroId, int index = 0);

    /// <summary>撤回指定的英雄</summary>
    bool RecallHero(string heroId);

    /// <summary>请求守护英雄数据</summary>
    void ReqGuardianData();

    /// <summary>英雄成功部署后，获取该英雄的信息</summary>
    UIAllianceGuardianIncomeInfo GetIncomeInfo(string heroId);

    /// <summary>获取守护英雄的提示信息</summary>
    UIBattlePveHeroInfo GetHeroTips(string heroId);
}
