/*
 * Drives the player's own alliance screens: it requests alliance and application data, reads
 * members, settings, wars and applications, and runs member actions such as kick, promote, demote,
 * disband and mail, most reporting through a bool. It also hands out the guardian and raid
 * providers, so those screens reach their data through this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public interface IAllianceMemberInfoProvider
{
    event Action OnAllianceUpdate;
    event Action OnApplicationDataReady;
    /// <summary>
    /// A single bool is the only detail a settings response exposes.
    /// </summary>
    event Action<bool> OnSettingRsp;
    /// <summary>
    /// Passes the kind of member operation together with the affected member.
    /// </summary>
    event Action<UIAllianceMemberOperateType, UIAllianceMemberItemInfo> OnAllianceMemberUpdate;

    bool TurnBack();

    /// <summary>离开联盟</summary>
    bool Leave();

    /// <summary>获取国家信息列表</summary>
    ICollection<string> GetCountryList();

    /// <summary>获取联盟LogoId列表</summary>
    ICollection<int> GetLogoList();

    IAllianceGuardInfoProvider guardInfoProvider { get; }

    /// <summary>获取自己所在的联盟信息</summary>
    UIAllianceItemBaseInfo GetOwnAllianceInfo();

    UIAllianceOwnManageMenuInfo GetOwnManageMenuInfo();

    /// <summary>获取全部联盟成员</summary>
    IList<UIAllianceMemberItemInfo> GetAllMembers();

    /// <summary>请求联盟数据</summary>
    void ReqAllianceData();

    /// <summary>
    /// The raid screen's provider, reached through this interface like the guardian one.
    /// </summary>
    IAllianceRaidInfoProvider allianceRaidInfoProvider { get; }

    /// <summary>获取那个正在交战的联盟列表信息</summary>
    ICollection<UIAllianceWarInfo> GetWarInfoList();

    /// <summary>获取申请列表</summary>
    ICollection<UIAllianceMemberBaseInfo> GetApplicationList();

    void ApplicationOn(string playerId);
    void ApplicationOff(string playerId);
    /// <summary>
    /// Returns nothing; OnApplicationDataReady has no payload, so results are read back with
    /// GetApplicationList.
    /// </summary>
    void ReqApplicationData();
    bool ModifySettingReq(UIAllianceItemBaseInfo allianceInfo);
    UIAllianceManageMemberMenuInfo GetMemberMenuInfo(string playerId);


    /// <summary>踢掉成员</summary>
    bool KickMember(string playerId);

    /// <summary>提升成员的职位</summary>
    bool PromoteMember(string playerId);

    /// <summary>降低成员的职位</summary>
    bool DemoteMember(string playerId);

    /// <summary>解散联盟</summary>
    bool Disband();

    /// <summary>
    /// Takes the whole mail info object and reports through a bool.
    /// </summary>
    bool SendAllianceMailMessage(UIAllianceMailInfo mailInfo);
}
