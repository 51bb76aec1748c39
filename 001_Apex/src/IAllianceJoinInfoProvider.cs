/*
 * Backs the alliance join screen: creating, joining and withdrawing return bool, getters give join
 * info, logos and the requested list, and Search returns nothing, with its results arriving
 * through OnSearchResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public interface IAllianceJoinInfoProvider
{
    /// <summary>
    /// Carries no payload, so handlers must read state back through the getters.
    /// </summary>
    event Action OnAllianceJoinUpdate;
    event Action<ICollection<UIAllianceItemBaseInfo>> OnSearchResult;

    //未加入任何联盟时, 返回功能选择界面时返回true
    bool JoinTurnBack();

    /// <summary>创建联盟需要的价格</summary>
    int createCost { get; }

    /// <summary>创建联盟</summary>
    bool CreateAlliance(UIAllianceItemBaseInfo allianceInfo);

    /// <summary>加入联盟</summary>
    bool JoinAlliance(string allianceID);

    /// <summary>撤销申请</summary>
    bool WithdrawAlliance(string allianceID);

    /// <summary>获取联盟加入界面的信息</summary>
    UIAllianceJoinInfo GetAllianceJoinInfo(string allianceID);

    /// <summary>搜索联盟</summary>
    void Search(string searchStr);

    /// <summary>获取联盟LogoId列表</summary>
    ICollection<int> GetLogoList();

    //请求的联盟列表
    ICollection<UIAllianceItemBaseInfo> GetJoinList();
}
