using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;
using net.velmevel.proto;


/// <summary>
/// One object serves all four provider roles, so guardInfoProvider and allianceRaidInfoProvider
/// simply hand back this same instance.
/// </summary>
public class AllianceMgr : MonoBehaviour, IAllianceGuardInfoProvider, IAllianceJoinInfoProvider, IAllianceMemberInfoProvider, IAllianceRaidInfoProvider {
    /// <summary>
    /// Holds alliance points only while no own-alliance detail is cached; the alliancePoint
    /// property reads and writes the detail instead once it exists.
    /// </summary>
    private int m_alliancePoint;
    /// <summary>
    /// Country names in spreadsheet order, filled once in Awake and returned as-is by
    /// GetCountryList.
    /// </summary>
    private List<string> m_countryList;
    /// <summary>
    /// Maps emblem Index to logo string; keys come from the spreadsheet, so they need not be
    /// contiguous.
    /// </summary>
    private Dictionary<int, string> m_logoList;
    /// <summary>
    /// Briefs from the last list or find response; null until UpdateAlliances runs and again after
    /// Close.
    /// </summary>
    private List<net.velmevel.proto.AllianceBrief> m_allianceList;
    /// <summary>
    /// The player's own alliance; its members list is the source for every role check (menus, raid
    /// unlock rights, member actions).
    /// </summary>
    private net.velmevel.proto.AllianceDetail m_alliance;
    private List<net.velmevel.proto.AllianceApplicationInfo> m_applicationList;
    /// <summary>
    /// ownGuardians works as a fixed set of dispatch slots addressed by index; a slot whose hero is
    /// null is empty rather than removed.
    /// </summary>
    private net.velmevel.proto.AllianceGuardiansDetail m_guardians;
    private List<net.velmevel.proto.AllianceGuardianInfo> m_guardiansHireable;
    /// <summary>
    /// Raid state is held either as this chapter list or as the single detailed chapter below; each
    /// full update of one clears the other.
    /// </summary>
    private List<net.velmevel.proto.AllianceRaidsChapterBrief> m_raidsChapterList = null;
    private net.velmevel.proto.AllianceRaidsChapter m_raidsChapter = null;

    /// <summary>
    /// Every event starts with an empty delegate, so the code raises them directly with no null
    /// check.
    /// </summary>
    public event Action OnAllianceJoinUpdate = delegate { };
    public event Action<ICollection<UIAllianceItemBaseInfo>> OnSearchResult = delegate { };
    public event Action OnAllianceUpdate = delegate { };
    /// <summary>
    /// For Remove the item carries only playerId; Add and Update carry a fully built member item.
    /// </summary>
    public event Action<UIAllianceMemberOperateType, UIAllianceMemberItemInfo> OnAllianceMemberUpdate = delegate { };
    public event Action OnApplicationDataReady = delegate { };
    /// <summary>
    /// In this class it is only raised with true, after UpdateSetting has patched the cache.
    /// </summary>
    public event Action<bool> OnSettingRsp = delegate { };
    public event Action OnGuardianDataReady = delegate { };
    public event Action OnRaidDataReady = delegate { };
    /// <summary>
    /// Raised once per chapter entry replaced by the brief overload of UpdateRaidsChapter.
    /// </summary>
    public event Action<UIAllianceRaidItemInfo> UpdateRaidItem = delegate { };

    /// <summary>
    /// Read from configuration on every access with 0 as the passed default; with 0,
    /// GetAllianceJoinInfo reports every alliance with a non-negative member count as Full.
    /// </summary>
    public int maxMember
    {
        get
        {
            return GameCore.Configuration.GetInt("MaxMember", 0);
        }
    }

    /// <summary>
    /// Returns the cached list itself, not a copy, and null until UpdateGuardianHireable has run.
    /// </summary>
    public IList<net.velmevel.proto.AllianceGuardianInfo> guardiansHireable
    {
        get
        {
            return m_guardiansHireable;
        }
    }

    private static AllianceMgr s_instance;

    /// <summary>
    /// Lazily creates a new GameObject carrying this component on first access; Unity runs Awake
    /// during AddComponent, so the country and logo tables are ready before the getter returns.
    /// </summary>
    public static AllianceMgr Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new GameObject("AllianceMgr").AddComponent<AllianceMgr>();
            }
            return s_instance;
        }
    }

    /// <summary>
    /// DontDestroyOnLoad keeps the singleton and its caches alive across scene loads.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(gameObject);

        InitCountList();
    }

    /// <summary>
    /// Walks every category of both tables and appends rows in order; a repeated emblem Index makes
    /// Dictionary.Add throw and stops the load there.
    /// </summary>
    void InitCountList()
    {
        m_countryList = new List<string>();
        m_logoList = new Dictionary<int, string>();
        Spreadsheet countryTable = new Spreadsheet("common/countryname");
        foreach (var category in countryTable.Categories)
        {
            int numRow = countryTable.GetNumRows(category);
            for (int i = 0; i < numRow; ++i)
            {
                // A missing CountryName cell still adds an entry, as an empty string.
                m_countryList.Add(countryTable.GetValue(category, "CountryName", i, string.Empty));
            }
        }

        Spreadsheet logoTable = new Spreadsheet("common/AllianceEmblem");
        foreach (var category in logoTable.Categories)
        {
            int numRow = logoTable.GetNumRows(category);
            for (int i = 0; i < numRow; ++i)
            {
                // A row without an Index reads as 0.
                int index = logoTable.GetInt(category, "Index", i, 0);
                string logo = logoTable.GetValue(category, "Logo", i, string.Empty);
                m_logoList.Add(index, logo);
            }
        }
    }

    /// <summary>
    /// Maps the three known positions one-to-one; any other value becomes None, which no menu check
    /// below treats as leader or officer.
    /// </summary>
    public UIAllianceMemberType TransMemberType(net.velmevel.proto.AlliancePosition pos)
    {
        switch (pos)
        {
            case net.velmevel.proto.AlliancePosition.AlliancePosLeader:
                {
                    return UIAllianceMemberType.Leader; 
                }
            case net.velmevel.proto.AlliancePosition.AlliancePosOfficer:
                {
                    return UIAllianceMemberType.Officer;
                }
            case net.velmevel.proto.AlliancePosition.AlliancePosMember:
                {
                    return UIAllianceMemberType.Member;
                }
            default:
                {
                    return UIAllianceMemberType.None;
                }
        }
    }

    /// <summary>
    /// Opens the alliance main context with this object as its snapshot and passes the caller's
    /// context string along.
    /// </summary>
    public void OpenAllianceMain(string context = "")
    {
        ClientContext.Instance.SwitchIn(ContextNodeType.AllianceMain, "Snapshot", this, "context", context);

    }

    /// <summary>
    /// Same as OpenAllianceMain but for the join screen; LeaveRsp uses it with the "leave_rsp"
    /// context.
    /// </summary>
    public void OpenAlliancejoin(string context = "")
    {
        ClientContext.Instance.SwitchIn(ContextNodeType.AllianceJoin, "Snapshot", this, "context", context);

    }

    /// <summary>
    /// Drops the per-screen caches so the next visit starts from fresh server data; raid fields,
    /// lookup tables and m_alliancePoint are kept.
    /// </summary>
    public void Close()
    {
        m_allianceList = null;
        m_alliance = null;
        m_applicationList = null;
        m_guardians = null;
        m_guardiansHireable = null;
    }

    /// <summary>
    /// Stores the received list reference and tells the join screen to rebuild from GetJoinList.
    /// </summary>
    public void UpdateAlliances(List<net.velmevel.proto.AllianceBrief> alliances)
    {
        m_allianceList = alliances;
        OnAllianceJoinUpdate();
    }

    /// <summary>
    /// Flips the applied flag on every brief with this id, then notifies; it iterates
    /// m_allianceList without a null check, so UpdateAlliances must have run first.
    /// </summary>
    public void UpdateAlliance(long allianceId, bool applied)
    {
        foreach (var data in m_allianceList)
        {
            if (data.allianceId == allianceId)
            {
                data.applied = applied;
            }
        }
        OnAllianceJoinUpdate();
    }

    /// <summary>
    /// Linear search returning the first brief with a matching id, or null when nothing matches or
    /// no list is cached.
    /// </summary>
    public net.velmevel.proto.AllianceBrief GetAlliance(long allianceId)
    {
        if (m_allianceList != null)
        {
            foreach (var larger in m_allianceList)
            {
                if (larger.allianceId == allianceId)
                {
                    return larger;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Copies a brief into a UI item; the numeric id becomes a string, and maxMemberNum comes from
    /// configuration rather than from the brief.
    /// </summary>
    public UIAllianceItemBaseInfo CreateAllianceItem(net.velmevel.proto.AllianceBrief alliance)
    {
        if (alliance == null)
        {
            return null;
        }
        UIAllianceItemBaseInfo item = new UIAllianceItemBaseInfo();
        item.allianceId = alliance.allianceId.ToString();
        item.allianceType = alliance.type;
        item.nameValue = alliance.name;
        item.country = alliance.country;
        item.declaration = alliance.declaration;
        item.iconIndex = alliance.logo;
        item.requireLevel = alliance.levelReq;
        item.requireRating = alliance.ratingReq;
        item.memberNum = alliance.memberCount;
        item.maxMemberNum = maxMember;
        // The Specified flag tells an absent field apart from an explicit false; an absent flag is
        // shown as not applied.
        if (alliance.appliedSpecified)
        {
            item.applied = alliance.applied;
        }
        else
        {
            item.applied = false;
        }
        return item;
    }

    /// <summary>
    /// A find response carries one brief, which is wrapped in a one-element list so the search
    /// event has the same shape as a full listing.
    /// </summary>
    public void UpdateSearchResult(net.velmevel.proto.AllianceBrief alliance)
    {
        if (alliance == null)
        {
            return;
        }
        UIAllianceItemBaseInfo item = CreateAllianceItem(alliance);
        if (item != null)
        {
            var list = new List<UIAllianceItemBaseInfo>();
            list.Add(item);
            OnSearchResult(list);
        }
    }

    /// <summary>
    /// Feeds every member except the local player into PlayerMgr's id-to-name cache, tagged with
    /// this alliance's name and the member's level.
    /// </summary>
    public void UpdateIdNameMapping(net.velmevel.proto.AllianceDetail detail)
    {
        foreach (var member in detail.members)
        {
            if (member.userId == PlayerMgr.Instance.GetLocalPlayer().m_userId)
            {
                continue;
            }
            net.velmevel.proto.IdNameMapping mapping = new net.velmevel.proto.IdNameMapping();
            mapping.userId = member.userId;
            mapping.userName = member.name;
            mapping.level = member.level;
            mapping.allianceName = detail.name;
            PlayerMgr.Instance.UpdateIdNameCache(mapping.userId, mapping);
        }
    }

    /// <summary>
    /// The order matters: the cache is stored and names are registered before listeners are told,
    /// so handlers already see the new detail.
    /// </summary>
    public void UpdateAllianceDetails(net.velmevel.proto.AllianceDetail detail)
    {
        m_alliance = detail;
        UpdateIdNameMapping(m_alliance);
        NotifyAllianceUpdate();
    }

    /// <summary>
    /// Besides the event, the campaign map snapshot is refreshed directly, since it shows alliance
    /// data too.
    /// </summary>
    public void NotifyAllianceUpdate()
    {
        OnAllianceUpdate();
        CampaignMapSnapshot.Instance.NotifyAllianceUpdate();
    }

    /// <summary>
    /// Only sends the request; the answer arrives through UpdateAllianceDetails.
    /// </summary>
    public void ReqAllianceData()
    {
        AllianceMessage.SendAllianceDetailReq();
    }

    /// <summary>
    /// Patches only the fields the response marks as specified, leaving the rest as cached; without
    /// a cached detail it returns early and raises no event.
    /// </summary>
    public void UpdateSetting(net.velmevel.proto.MsgAllianceChangeSettingRsp rsp)
    {
        if (m_alliance == null)
        {
            return;
        }
        if (rsp.countrySpecified)
        {
            m_alliance.country = rsp.country;
        }
        if (rsp.levelReqSpecified)
        {
            m_alliance.levelReq = rsp.levelReq;
        }
        if (rsp.ratingReqSpecified)
        {
            m_alliance.ratingReq = rsp.ratingReq;
        }
        if (rsp.logoSpecified)
        {
            m_alliance.logo = rsp.logo;
        }
        if (rsp.declarationSpecified)
        {
            m_alliance.declaration = rsp.declaration;
        }
        if (rsp.noticeSpecified)
        {
            m_alliance.notice = rsp.notice;
        }
        if (rsp.typeSpecified)
        {
            m_alliance.type = rsp.type;
        }
        OnSettingRsp(true);
    }

    /// <summary>
    /// Linear search by exact userId string; null when no detail or no members list is cached.
    /// </summary>
    public net.velmevel.proto.AllianceMember GetMember(string userId)
    {
        if (m_alliance != null)
        {
            if (m_alliance.members != null)
            {
                foreach (var member in m_alliance.members)
                {
                    if (member.userId == userId)
                    {
                        return member;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// The numeric portrait id is turned into a string icon, and the proto position becomes a UI
    /// member type.
    /// </summary>
    private UIAllianceMemberItemInfo CreateMemberItem(net.velmevel.proto.AllianceMember member)
    {
        if (member == null)
        {
            return null;
        }
        var mem = new UIAllianceMemberItemInfo { name = member.name, activePoint = member.activityPoint, icon = member.portrait.ToString(), level = member.level, playerId = member.userId, type = TransMemberType(member.position) };
        return mem;

    }

    /// <summary>
    /// Changes the cached member in place, then sends listeners a freshly built item so the row
    /// shows the new role.
    /// </summary>
    public void UpdateMemberPosition(string userId, net.velmevel.proto.AlliancePosition newPosition)
    {
        var mem = GetMember(userId);
        if (mem == null)
        {
            return;
        }

        mem.position = newPosition;

        var item = this.CreateMemberItem(mem);
        OnAllianceMemberUpdate(UIAllianceMemberOperateType.Update, item);
    }

    /// <summary>
    /// Removes the member from the cached list; the Remove event item holds only the player id,
    /// which is enough for the UI to find the row.
    /// </summary>
    public void KickMemberLocal(string userId)
    {
        var mem = GetMember(userId);
        if (mem == null)
        {
            return;
        }
        var res = m_alliance.members.Remove(mem);
        var item = new UIAllianceMemberItemInfo();
        item.playerId = userId.ToString();
        OnAllianceMemberUpdate(UIAllianceMemberOperateType.Remove, item);
    }

    /// <summary>
    /// Appends without checking for an existing entry with the same userId and needs a cached
    /// detail to exist.
    /// </summary>
    public void AddMember(net.velmevel.proto.AllianceMember member)
    {
        m_alliance.members.Add(member);
        var item = this.CreateMemberItem(member);
        OnAllianceMemberUpdate(UIAllianceMemberOperateType.Add, item);
    }

    /// <summary>
    /// Replaces the application cache and signals the list can be read through GetApplicationList.
    /// </summary>
    public void UpdateApplications(List<net.velmevel.proto.AllianceApplicationInfo> applications)
    {
        m_applicationList = applications; 
        OnApplicationDataReady();
    }

    /// <summary>
    /// Removes the first application with this userId; the break is needed because removing from a
    /// list during foreach would make the next iteration throw. Listeners are notified even when no
    /// entry matched.
    /// </summary>
    public void UpdateAppilcation(string userId, bool accepted)
    {
        if (m_applicationList == null)
        {
            return;
        }
        foreach (var data in m_applicationList)
        {
            if (userId == data.userId)
            {
                var res = m_applicationList.Remove(data);
                break;
            }
        }
        OnApplicationDataReady();
    }

    /// <summary>
    /// Replaces the whole guardian snapshot, and listeners rebuild their lists from it.
    /// </summary>
    public void UpdateGuardians(net.velmevel.proto.AllianceGuardiansDetail guardians)
    {
        m_guardians = guardians;
        OnGuardianDataReady();
    }

    /// <summary>
    /// Compares definition ids derived from hero ids, so any hero of the same definition counts as
    /// already dispatched; null entries and empty slots are skipped.
    /// </summary>
    public net.velmevel.proto.AllianceGuardianInfo GetOwnGuardian(string heroId)
    {
        if (m_guardians != null)
        {
            if (m_guardians.ownGuardians != null)
            {
                foreach (var hero in m_guardians.ownGuardians)
                { 
                    if (hero == null || hero.hero == null)
                    {
                        continue;
                    }
                    if (HeroMgr.GetDefIdFromHeroId(hero.hero.id) == HeroMgr.GetDefIdFromHeroId(heroId))
                    {
                        return hero;
                    }
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Returns null when the slot is empty or no hero definition exists for the id, and callers
    /// skip such entries.
    /// </summary>
    public UIAllianceGuardianItemBaseInfo CreateGuardianItem(net.velmevel.proto.AllianceGuardianInfo guardian)
    {
        if (guardian == null || guardian.hero == null)
        {
            return null;
        }
        HeroDef hero = HeroMgr.GetDef(guardian.hero.id);
        if (hero == null)
        {
            return null;
        }

        var item = new UIAllianceGuardianItemBaseInfo{ heroIcon = hero.portrait, roleIcon = hero.RoleIcon, unitType = hero.type, heroProfession = hero.Profession, preamble = hero.Preamble, level = guardian.hero.level, starRating = guardian.hero.star, name = hero.DisplayName, colorRank = guardian.hero.colorRank, status = HeroItemStatus.Common, id = guardian.hero.id };
        return item;
    }

    /// <summary>
    /// Always returns an item: an empty slot, or one whose hero definition is missing, yields an
    /// item with only index set, so the slot still shows as empty.
    /// </summary>
    public UIAllianceGuardianOwnItemInfo CreateGuardianOwnItem(net.velmevel.proto.AllianceGuardianInfo guardian, int index)
    {
        UIAllianceGuardianOwnItemInfo item = new UIAllianceGuardianOwnItemInfo();

        if (guardian != null)
        {
            if (guardian.hero != null)
            {
                HeroDef hero = HeroMgr.GetDef(guardian.hero.id);
                if (hero != null)
                {
                    item.id = guardian.hero.id;
                    item.heroIcon = hero.portrait;
                    item.roleIcon = hero.RoleIcon;
                    item.unitType = hero.type;
                    item.preamble = hero.Preamble;
                    item.heroProfession = hero.Profession;
                    item.level = guardian.hero.level;
                    item.name = hero.DisplayName;
                    item.starRating = guardian.hero.star;
                    item.colorRank = guardian.hero.colorRank;
                    item.status = HeroItemStatus.Common;
                    // Seconds since the dispatch timestamp, after converting its milliseconds to
                    // local time; a guardian placed 90 seconds ago shows 90.
                    item.defenseTime = (int)(OUtility.Now - OUtility.MsToLocalTime(guardian.time)).TotalSeconds;
                    // Earnings are totalEarned scaled by the configured coefficient, e.g. 12 × 5 =
                    // 60 alliance currency; with the coefficient missing the result is 0.
                    var earned = new net.velmevel.proto.GameThingInfo { thing = net.velmevel.proto.GameThing.GameAllianceCurrency, count = guardian.totalEarned * GameCore.Configuration.GetInt("AllianceGuardIncomCoefficient", 0) };
                    item.earnedItem = new UIGameThingInfo();
                    SnapshotUtility.GtToCombatReward(earned, item.earnedItem, null, false);
                }

            }
        }
        // Set on every item, filled or not, so the UI can address the slot when dispatching.
        item.index = index;
        return item;
    }

    /// <summary>
    /// Copies hero, time and earnings of the new guardian into the slot at index; index must lie
    /// inside ownGuardians, and with no slot data the call does nothing and raises no event.
    /// </summary>
    public void DispatchGuaridan(int index, net.velmevel.proto.AllianceGuardianInfo newGuardian)
    {
        if (m_guardians == null || m_guardians.ownGuardians == null || m_guardians.ownGuardians.Count <= 0)
        {
            return;
        }
        m_guardians.ownGuardians[index].hero = newGuardian.hero;
        m_guardians.ownGuardians[index].time = newGuardian.time;
        m_guardians.ownGuardians[index].totalEarned = newGuardian.totalEarned;
        OnGuardianDataReady();
    }

    /// <summary>
    /// Empties the first slot whose hero id matches exactly (not by definition), keeping the slot
    /// itself; the event fires only when a slot was cleared.
    /// </summary>
    public void RecallGuardian(string heroId)
    {
        if (m_guardians == null || m_guardians.ownGuardians == null || m_guardians.ownGuardians.Count <= 0)
        {
            return;
        }
        foreach (var hero in m_guardians.ownGuardians)
        {
            if (hero.hero == null)
            {
                continue;
            }
            if (hero.hero.id == heroId)
            {
                hero.hero = null;
                hero.time = 0;
                hero.totalEarned = 0;
                OnGuardianDataReady();
                break;
            }
        }
    }

    /// <summary>
    /// After storing the list, CampaignMgr is asked to refresh team guardians, since it reads them
    /// from here.
    /// </summary>
    public void UpdateGuardianHireable(List<net.velmevel.proto.AllianceGuardianInfo> guardians)
    {
        m_guardiansHireable = guardians;
        CampaignMgr.Instance.UpdateTeamGuardians();
    }

    /// <summary>
    /// Exact id match over hireable entries; each entry is expected to carry a hero, since
    /// hero.hero is read without a check.
    /// </summary>
    public net.velmevel.proto.AllianceGuardianInfo GetHireableGuardian(string id)
    {
        if (m_guardiansHireable != null)
        {
            foreach (var hero in m_guardiansHireable)
            {
                if (hero.hero.id == id)
                {
                    return hero;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Clearing the detailed chapter makes CanDoRaidsChapter fall back to this list.
    /// </summary>
    public void UpdateRaidsChapters(List<net.velmevel.proto.AllianceRaidsChapterBrief> chapters)
    {
        m_raidsChapter = null;
        m_raidsChapterList = chapters;
        OnRaidDataReady();
    }

    /// <summary>
    /// Replaces every entry with the same chapter number and pushes a rebuilt item for each; if the
    /// list was cleared by a detail load, the update is dropped.
    /// </summary>
    public void UpdateRaidsChapter(net.velmevel.proto.AllianceRaidsChapterBrief chapter)
    {
        if (m_raidsChapterList == null)
        {
            return;
        }

        for (int i = 0; i < m_raidsChapterList.Count; ++i)
        {
            if (m_raidsChapterList[i].chapter == chapter.chapter)
            {
                m_raidsChapterList[i] = chapter;
                UIAllianceRaidItemInfo raidItem = CreateRaidsChapterItem(m_raidsChapterList[i]);
                if (raidItem != null)
                {
                    UpdateRaidItem(raidItem);
                }
            }
        }
    }

    /// <summary>
    /// Needs the local player in the cached alliance, because unlock rights depend on position;
    /// otherwise it logs an error and returns null, and list builders skip that chapter.
    /// </summary>
    public UIAllianceRaidItemInfo CreateRaidsChapterItem(net.velmevel.proto.AllianceRaidsChapterBrief chapter)
    {
        UIAllianceRaidItemInfo item = null;
        net.velmevel.proto.AllianceMember mem = GetMember(PlayerMgr.Instance.GetLocalPlayer().m_userId);
        if (mem == null)
        {
            Debug.LogError("Can not find local player in the alliance!");
            return null;
        }
        if (chapter != null)
        {
            item = new UIAllianceRaidItemInfo();
            item.chapterId = chapter.chapter.ToString();
            // When no chapter resource exists, name, icon and unlock cost keep their defaults
            // while the state flags are still filled.
            ResChapterInfo chapterInfo = CampaignMgr.GetChapterInfo(chapter.chapter);
            if (chapterInfo != null)
            {
                item.chapterName = chapterInfo.name;
                item.bossIcon = chapterInfo.icon;
                item.unlockCost = chapterInfo.alliancePointCost;
            }
            // Progress arrives in ten-thousandths, so 2500 becomes 0.25.
            item.progressValue = chapter.progress / 10000f;
            // Locked chapters always show the lock; only leaders and officers get the unlock
            // action.
            if (chapter.state == net.velmevel.proto.AllianceRaidsState.AllianceRaidsLocked)
            {
                item.lockStatus = true;
                // 只有会长，副会长才能解锁副本
                if (mem.position == net.velmevel.proto.AlliancePosition.AlliancePosLeader
                    || mem.position == net.velmevel.proto.AlliancePosition.AlliancePosOfficer)
                {
                    item.unlockable = true;
                }
                else
                {
                    item.unlockable = false;
                }
            }
            else if (chapter.state == net.velmevel.proto.AllianceRaidsState.AllianceRaidsFinished
                || chapter.state == net.velmevel.proto.AllianceRaidsState.AllianceRaidsFailed)
            {
                // Finished or failed chapters show as locked and resettable for leaders and officers only.
                // For other members, lockStatus keeps its default.
                if (mem.position == net.velmevel.proto.AlliancePosition.AlliancePosLeader
                    || mem.position == net.velmevel.proto.AlliancePosition.AlliancePosOfficer)
                { 
                    item.lockStatus = true;
                    item.unlockable = true;
                }
                else
                {
                    item.unlockable = false;
                }
            }
            else if (chapter.state == net.velmevel.proto.AllianceRaidsState.AllianceRaidsInProcess)
            {
                // Only a chapter in progress can be entered; any other state leaves lockStatus,
                // unlockable and goable at their defaults.
                item.goable = true;
            }
        }
        return item;
    }

    /// <summary>
    /// Detail overload: the chapter list is cleared, and the map is refreshed as raids or as a
    /// normal chapter depending on the difficulty CampaignMgr has selected.
    /// </summary>
    public void UpdateRaidsChapter(net.velmevel.proto.AllianceRaidsChapter chapter)
    {
        m_raidsChapterList = null;
        m_raidsChapter = chapter;
        if(CampaignMgr.Instance.SelectedDifficulty == CampaignDifficulty.CampaignDifficultyRaids)
        {
            CampaignMapSnapshot.Instance.RaidsUpdate();
        } else {
            CampaignMapSnapshot.Instance.ChapterUpdated();
        }
    }

    public net.velmevel.proto.AllianceRaidsChapter GetCurrentRaidsChapter()
    {
        return m_raidsChapter;
    }

    /// <summary>
    /// Replaces every queue with the same itemId or appends it if none matched; with no detailed
    /// chapter loaded nothing is stored and the map is not notified.
    /// </summary>
    public void UpdateRaidsRequestQueue(net.velmevel.proto.AllianceRaidsRequestQueue queue)
    {
        bool updated = false;
        if (m_raidsChapter != null)
        {
            for (int i = 0; i < m_raidsChapter.requestQueues.Count; ++i)
            {
                if (m_raidsChapter.requestQueues[i].itemId == queue.itemId)
                {
                    m_raidsChapter.requestQueues[i] = queue;
                    updated = true;
                }
            }
            if (!updated)
            {
                m_raidsChapter.requestQueues.Add(queue);
                updated = true;
            }
        }
        if (updated)
        {
            CampaignMapSnapshot.Instance.RaidsRequestUpdate(queue.itemId);
        }
    }

    /// <summary>
    /// True when any record of the current chapter names this campaign and is done; false when no
    /// chapter detail or no records exist.
    /// </summary>
    public bool IsRiadsCampaignDone(string campaign)
    {
        if(m_raidsChapter == null || m_raidsChapter.records.Count == 0)
        {
            return false;
        }
        foreach(var record in m_raidsChapter.records)
        {
            if(campaign == record.campaign && record.done)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Uses the detailed chapter when loaded (a different chapter number then gives false),
    /// otherwise the brief list; the chapter must be in progress and its pre-difficulty campaign
    /// finished.
    /// </summary>
    public bool CanDoRaidsChapter(int chapter)
    {
        bool canDo = false;
        if(m_raidsChapter != null)
        {
            if(m_raidsChapter.chapter == chapter)
            {
                canDo = (m_raidsChapter.state == AllianceRaidsState.AllianceRaidsInProcess && true);
            }
        } else if(m_raidsChapterList != null)
        {
            foreach(var c in m_raidsChapterList)
            {
                if(c.chapter == chapter)
                {
                    // The loop has no break, so if several briefs share the number, the last one
                    // decides.
                    canDo = (c.state == AllianceRaidsState.AllianceRaidsInProcess && true);
                }
            }
        }
        if(!canDo)
        {
            return false;
        }
        // An empty or missing pre-difficulty campaign name means the chapter is refused.
        string hardCampaign = CampaignMgr.GetChapterPredifficultyCampaign(chapter, CampaignDifficulty.CampaignDifficultyRaids);
        if(!string.IsNullOrEmpty(hardCampaign))
        {
            if(CampaignMgr.Instance.IsCampaignFinished(hardCampaign))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Checks run in order: a loaded detail for the same chapter, in progress; a campaign with no
    /// prerequisites returns true here, before the done-record check below.
    /// </summary>
    public bool CanDoRaidsCampaign(ResCampaignInfo res)
    {
        if(res == null)
        {
            return false;
        }
        if (m_raidsChapter == null)
        {
            return false;
        }
        if (m_raidsChapter.chapter != res.chapter)
        {
            return false;
        }
        if(m_raidsChapter.state != AllianceRaidsState.AllianceRaidsInProcess)
        {
            return false;
        }
        if(res.preCampaignsId.Count < 1)
        {
            return true;
        }
        // A campaign already recorded as done in this chapter cannot be played again.
        foreach(var record in m_raidsChapter.records)
        {
            if(record.campaign == res.uniqueName)
            {
                if(record.done)
                {
                    return false;
                }
            }
        }
        // A prerequisite outside raid difficulty must be finished in the player's normal progress;
        // a raid prerequisite must be done in the current chapter's records; an unknown id refuses
        // the whole campaign.
        foreach(var campaign in res.preCampaignsId)
        {
            if(string.IsNullOrEmpty(campaign)) //ignore none-sense campaign id
            {
                continue;
            }
            var pre = CampaignMgr.Instance.GetResCampaignInfo(campaign);
            if(pre == null)
            {
                return false;
            }
            if(pre.difficulty != CampaignDifficulty.CampaignDifficultyRaids)
            {
                if(!CampaignMgr.Instance.IsCampaignFinished(campaign))
                {
                    return false;
                }
                continue;
            }
            if(!IsRiadsCampaignDone(campaign))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Creation cost from configuration, with 0 passed as the default.
    /// </summary>
    public int createCost
    {
        get
        {
            return GameCore.Configuration.GetInt("CreateCost", 0);
        }
    }

    /// <summary>
    /// Clears the caches before leaving, so reopening the join screen waits for fresh data.
    /// </summary>
    public bool JoinTurnBack() 
    {
        Close();
        ClientContext.Instance.SwitchOut(ContextNodeType.None);
        return true;
    }

    /// <summary>
    /// Rejects over-long input before sending: name above 16, declaration above 64, country above 6
    /// UTF-16 code units. True means only that the request went out, not that the server created
    /// anything.
    /// </summary>
    public bool CreateAlliance(UIAllianceItemBaseInfo allianceInfo)
    {
        if (allianceInfo.nameValue.Length > 16)
        {
            return false;
        }
        if (allianceInfo.declaration.Length > 64)
        {
            return false;
        }
        if (allianceInfo.country.Length > 6)
        {
            return false;
        }
        AllianceMessage.SendAllianceCreateReq(allianceInfo.nameValue, allianceInfo.iconIndex, allianceInfo.country, allianceInfo.declaration, allianceInfo.allianceType);
        return true;
    }

    /// <summary>
    /// Sends only when the local player has no alliance id; the id must be numeric or int.Parse
    /// throws. Returns true either way.
    /// </summary>
    public bool JoinAlliance(string allianceID)
    {
        if (!isInAlliance)
        {
            AllianceMessage.SendAllianceJoinReq(int.Parse(allianceID));
        }
        return true;
    }

    /// <summary>
    /// Same guard and parsing as JoinAlliance, withdrawing a pending application instead.
    /// </summary>
    public bool WithdrawAlliance(string allianceID)
    {
        if (!isInAlliance)
        {
            AllianceMessage.SendAllianceWithdrawReq(int.Parse(allianceID));
        }
        return true;
    }

    /// <summary>
    /// Full is checked before the level requirement, so 30 of 30 members reports Full even when the
    /// player's level is high enough; returns null for ids not in the cached list.
    /// </summary>
    public UIAllianceJoinInfo GetAllianceJoinInfo(string allianceID)
    {
        var alliance = GetAlliance(long.Parse(allianceID));
        if (alliance != null)
        {
            var info = new UIAllianceJoinInfo();
            info.allianceId = alliance.allianceId.ToString();
            info.country = alliance.country;
            info.iconIndex = alliance.logo;
            info.nameValue = alliance.name;
            info.declaration = alliance.declaration;
            if (alliance.memberCount >= maxMember)
            {
                info.joinStatus = UIAllianceJoinStatus.Full;
            }
            else if (alliance.levelReq > PlayerMgr.Instance.GetLocalPlayer().level)
            {
                info.joinStatus = UIAllianceJoinStatus.LevelLimit;
            }
            else
            {
                info.joinStatus = UIAllianceJoinStatus.Enable;
            }
            return info;
        }
        return null;
    }


    /// <summary>
    /// Returns null, not an empty collection, when there is no list or it is empty.
    /// </summary>
    public ICollection<UIAllianceItemBaseInfo> GetJoinList()
    {
        List<UIAllianceItemBaseInfo> list = null;
        if (m_allianceList != null)
        {
            if (m_allianceList.Count > 0)
            {
                list = new List<UIAllianceItemBaseInfo>();
                foreach (var brief in m_allianceList)
                {
                    var item = CreateAllianceItem(brief);
                    if (item == null)
                    {
                        continue;
                    }
                    list.Add(item);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// An empty query asks for the default listing; anything else asks for a name or id search,
    /// which comes back through UpdateSearchResult.
    /// </summary>
    public void Search(string searchStr)
    {
        if (string.IsNullOrEmpty(searchStr))
        {
            AllianceMessage.SendAllianceListReq();
        }
        else
        {
            AllianceMessage.SendAllianceFindReq(searchStr);
        }
    }

    public IAllianceRaidInfoProvider allianceRaidInfoProvider
    {
        get
        {
            return this;
        }
    }

    /// <summary>
    /// Routes reads and writes to the cached detail when present; a value set before the detail
    /// arrives stays in the local field and is not copied into the detail later.
    /// </summary>
    public int alliancePoint
    {
        get
        {
            if (m_alliance != null)
            {
                return m_alliance.alliancePoint;
            }
            return m_alliancePoint;
        }
        set
        {
            if (m_alliance != null)
            {
                m_alliance.alliancePoint = value;
            }
            else
            {
                m_alliancePoint = value;
            }
        }
    }

    /// <summary>
    /// Decided by the local player's allianceId being non-zero, not by whether a detail is cached
    /// here.
    /// </summary>
    public bool isInAlliance
    {
        get
        {
            if (PlayerMgr.Instance.GetLocalPlayer().allianceId != 0)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Same as JoinTurnBack, used when leaving the main alliance screen.
    /// </summary>
    public bool TurnBack() 
    {
        Close();
        ClientContext.Instance.SwitchOut(ContextNodeType.None);
        return true;
    }
    
    /// <summary>
    /// Only sends the quit request; the screen change happens in LeaveRsp once the server answers.
    /// </summary>
    public bool Leave()
    {
        AllianceMessage.SendAllianceQuitReq();
        return true;
    }

    /// <summary>
    /// Leaves the current context, opens the join screen marked as coming from a leave, then asks
    /// for a fresh alliance list to fill it.
    /// </summary>
    public void LeaveRsp()
    {
        ClientContext.Instance.SwitchOut(ContextNodeType.None);
        Instance.OpenAlliancejoin("leave_rsp");
        AllianceMessage.SendAllianceListReq();
    }

    /// <summary>
    /// Returns the internal list itself, so callers should not modify it.
    /// </summary>
    public ICollection<string> GetCountryList()
    {
        return m_countryList;
    }

    /// <summary>
    /// The Keys view is live and follows the dictionary rather than being a snapshot.
    /// </summary>
    public ICollection<int> GetLogoList()
    {
        return m_logoList.Keys;
    }

    /// <summary>
    /// Null for an index that is not in the emblem table.
    /// </summary>
    public string GetLogoStr(int index)
    {
        if (m_logoList != null)
        {
            if (m_logoList.ContainsKey(index))
            {
                return m_logoList[index];
            }
        }
        return null;
    }

    public IAllianceGuardInfoProvider guardInfoProvider
    {
        get
        {
            return this;
        }
    }

    /// <summary>
    /// memberNum counts the cached members list rather than a server count, so local kicks and adds
    /// show up at once.
    /// </summary>
    public UIAllianceItemBaseInfo GetOwnAllianceInfo()
    {
        if (m_alliance == null)
        {
            return null;
        }
        var info = new UIAllianceItemBaseInfo { allianceId = m_alliance.allianceId.ToString(), country = m_alliance.country, iconIndex = m_alliance.logo, nameValue = m_alliance.name, maxMemberNum = maxMember, memberNum = m_alliance.members.Count, allianceType = m_alliance.type, declaration = m_alliance.declaration, requireLevel = m_alliance.levelReq, requireRating = m_alliance.ratingReq, allianceNotice = m_alliance.notice };
        return info;
    }

    /// <summary>
    /// A leader gets the menu with its default flags, an officer loses disband and settings, and
    /// everyone else loses every management entry; null without a detail or when the local player
    /// is not a member.
    /// </summary>
    public UIAllianceOwnManageMenuInfo GetOwnManageMenuInfo()
    {
        if (m_alliance != null)
        {
            var menu = new UIAllianceOwnManageMenuInfo();
            net.velmevel.proto.AllianceMember mem = GetMember(PlayerMgr.Instance.GetLocalPlayer().m_userId);
            if (mem == null)
            {
                return null;
            }
            if (mem.position == net.velmevel.proto.AlliancePosition.AlliancePosLeader)
            {       
                return menu;
            }
            else if (mem.position == net.velmevel.proto.AlliancePosition.AlliancePosOfficer)
            {
                menu.disband = false;
                menu.settings = false;
                return menu;
            }
            else
            {
                menu.showManage = false;
                menu.groudMail = false;
                menu.memebers = false;
                menu.settings = false;
                menu.showDeclareWar = false;
                menu.disband = false;
                menu.applications = false;
                return menu;
            }
        }
        return null;
    }

    /// <summary>
    /// Null, not an empty list, when there is no detail or no members.
    /// </summary>
    public IList<UIAllianceMemberItemInfo> GetAllMembers()
    {
        List<UIAllianceMemberItemInfo> list = null;
        if (m_alliance != null)
        {
            if (m_alliance.members != null)
            {
                if (m_alliance.members.Count > 0)
                {
                    list = new List<UIAllianceMemberItemInfo>();
                    foreach (var mem in m_alliance.members)
                    {
                        var item = this.CreateMemberItem(mem);
                        if (item == null)
                        {
                            continue;
                        }
                        list.Add(item);
                    }
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Returns null.
    /// </summary>
    public ICollection<UIAllianceWarInfo> GetWarInfoList()
    {
        return null;
    }

    /// <summary>
    /// Applicants become member-style rows of type Application, with team power shown as rating;
    /// null when there are none.
    /// </summary>
    public ICollection<UIAllianceMemberBaseInfo> GetApplicationList()
    {
        List<UIAllianceMemberBaseInfo> list = null;
        if (m_applicationList != null)
        {
            if (m_applicationList.Count > 0)
            {
                list = new List<UIAllianceMemberBaseInfo>();
                foreach (var app in m_applicationList)
                {
                    UIAllianceMemberBaseInfo item = new UIAllianceMemberBaseInfo();
                    item.icon = app.portrait.ToString();
                    item.level = app.level;
                    item.name = app.name;
                    item.playerId = app.userId.ToString();
                    item.rating = app.teampower;
                    item.type = UIAllianceMemberType.Application;
                    list.Add(item);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Sends an accept only for a player still in the cached applications; the cache must have been
    /// loaded, as the loop does not check for null.
    /// </summary>
    public void ApplicationOn(string playerId)
    {
        foreach (var app in m_applicationList)
        {
            if (app.userId == playerId)
            {
                AllianceMessage.SendAllianceApplicationOpReq(playerId, true);
                break;
            }
        }
    }

    /// <summary>
    /// Same lookup as ApplicationOn, sending a reject instead.
    /// </summary>
    public void ApplicationOff(string playerId)
    {
        foreach (var app in m_applicationList)
        {
            if (app.userId == playerId)
            {
                AllianceMessage.SendAllianceApplicationOpReq(playerId, false);
                break;
            }
        }
    }

    public void ReqApplicationData()
    {
        AllianceMessage.SendAllianceApplicationsReq();
    }

    /// <summary>
    /// Sends every editable field at once; the cache changes only when UpdateSetting handles the
    /// response.
    /// </summary>
    public bool ModifySettingReq(UIAllianceItemBaseInfo allianceInfo)
    {
        AllianceMessage.SendAllianceChangeSettingReq(allianceInfo.allianceType, allianceInfo.iconIndex, allianceInfo.country, allianceInfo.requireLevel, allianceInfo.requireRating, allianceInfo.declaration, allianceInfo.allianceNotice);
        return true;
    }

    /// <summary>
    /// Permissions depend on both the local player's and the target's positions, e.g. an officer
    /// viewing a plain member may only kick, while a leader viewing an officer may demote, kick and
    /// message but not promote.
    /// </summary>
    public UIAllianceManageMemberMenuInfo GetMemberMenuInfo(string playerId)
    {
        net.velmevel.proto.AllianceMember member = GetMember(PlayerMgr.Instance.GetLocalPlayer().m_userId);
        if (member == null)
        {
            return null;
        }
        var selectedMember = GetMember(playerId);
        if (selectedMember == null)
        {
            return null;
        }
        var info = new UIAllianceManageMemberMenuInfo();
        info.playerId = playerId;
        info.icon = selectedMember.portrait.ToString();
        info.level = selectedMember.level;
        info.name = selectedMember.name;
        info.type = TransMemberType(selectedMember.position);
        // Viewing yourself disables every action.
        if (playerId == PlayerMgr.Instance.GetLocalPlayer().m_userId)
        {
            info.demoteable = false;
            info.kickable = false;
            info.messageable = false;
            info.promoteable = false;
        }
        else
        {
            // Only a leader can demote, and only someone above plain member.
            info.demoteable = member.position == net.velmevel.proto.AlliancePosition.AlliancePosLeader && !(selectedMember.position == net.velmevel.proto.AlliancePosition.AlliancePosMember);
            info.kickable = member.position == net.velmevel.proto.AlliancePosition.AlliancePosLeader ||
                (selectedMember.position == net.velmevel.proto.AlliancePosition.AlliancePosMember && member.position == net.velmevel.proto.AlliancePosition.AlliancePosOfficer);
            info.messageable = member.position == net.velmevel.proto.AlliancePosition.AlliancePosLeader;
            info.promoteable = member.position == net.velmevel.proto.AlliancePosition.AlliancePosLeader && selectedMember.position == net.velmevel.proto.AlliancePosition.AlliancePosMember;
        }
        return info;
    }

    /// <summary>
    /// Sends a kick only for a cached member; the local list changes later through KickMemberLocal.
    /// </summary>
    public bool KickMember(string playerId)
    {
        net.velmevel.proto.AllianceMember mem = GetMember(playerId);
        if (mem != null)
        {
            AllianceMessage.SendAllianceKickReq(playerId);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sends a promotion only for a cached member; the new position arrives through
    /// UpdateMemberPosition.
    /// </summary>
    public bool PromoteMember(string playerId)
    {
        var member = GetMember(playerId);
        if (member != null)
        {
            AllianceMessage.SendAllianceRepositionReq(playerId, true);
            return true;
        }
        return false;
    }

    public bool DemoteMember(string playerId)
    {
        var member = GetMember(playerId);
        if (member != null)
        {
            AllianceMessage.SendAllianceRepositionReq(playerId, false);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sends the dismiss request and reports only that it was sent.
    /// </summary>
    public bool Disband()
    {
        AllianceMessage.SendAllianceDismissReq();
        return true;
    }

    /// <summary>
    /// ToAll sends one alliance-wide mail; otherwise a single player mail goes to playerId.
    /// </summary>
    public bool SendAllianceMailMessage(UIAllianceMailInfo mailInfo)
    {
        if (mailInfo.ToAll)
        {
            AllianceMessage.SendAllianceGroupMailReq(mailInfo.subject, mailInfo.content);
        }
        else
        {
            PlayerMessage.SendMailSendReq(mailInfo.playerId, mailInfo.subject, mailInfo.content);
        }
        // The success toast is shown as soon as the request is sent, before any server answer.
        GameUI.Message(UIUtility.GetLocal("Alliance_MailSuccess", false), GameUI.MessageType.Warning);
        return true;
    }

    /// <summary>
    /// Counts slots, filled or empty, so it is the dispatch capacity.
    /// </summary>
    public int deployMaxCount
    {
        get
        {
            if (m_guardians != null)
            {
                if (m_guardians.ownGuardians != null)
                {
                    return m_guardians.ownGuardians.Count;
                }
            }
            return 0;
        }
    }

    /// <summary>
    /// Counts only slots holding a hero; with three slots and one empty this gives 2.
    /// </summary>
    public int deployCurCount
    {
        get
        {
            if (m_guardians != null)
            {
                if (m_guardians.ownGuardians != null)
                {
                    int count = 0;
                    foreach (var hero in m_guardians.ownGuardians)
                    {
                        if (hero.hero != null)
                        {
                            ++count;
                        }
                    }
                    return count;
                }
            }
            return 0;
        }
    }

    /// <summary>
    /// CreateGuardianOwnItem never returns null, so i matches each slot's position in ownGuardians,
    /// the index DispatchHero and DispatchGuaridan use.
    /// </summary>
    public ICollection<UIAllianceGuardianOwnItemInfo> GetDispatchGuardianList()
    {
        List<UIAllianceGuardianOwnItemInfo> list = new List<UIAllianceGuardianOwnItemInfo>();
        int i = 0;
        if (m_guardians != null)
        {
            if (m_guardians.ownGuardians != null)
            {
                foreach (var hero in m_guardians.ownGuardians)
                {
                    var item = CreateGuardianOwnItem(hero, i);
                    if (item == null)
                    {
                        continue;
                    }
                    list.Add(item);
                    ++i;
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Searches the player's own slots first, then other members' guardians; m_guardians must be
    /// loaded, and entries in otherGuardians are expected to carry a hero.
    /// </summary>
    public net.velmevel.proto.AllianceGuardianInfo GetGuardianHeroDetail(string heroId)
    {
        if (m_guardians.ownGuardians != null)
        {
            foreach (var hero in m_guardians.ownGuardians)
            {
                if (hero != null)
                {
                    if (hero.hero != null)
                    {
                        if (hero.hero.id == heroId)
                        {
                            return hero;
                        }
                    }
                }
            }
        }
        if (m_guardians.otherGuardians != null)
        {
            foreach (var hero in m_guardians.otherGuardians)
            {
                if (hero != null)
                {
                    if (hero.hero.id == heroId)
                    {
                        return hero;
                    }
                }
            }
        }
        return null;
    }


    /// <summary>
    /// Own guardians are listed before other members'; null without guardian data, but an empty
    /// list when data exists with no usable entries.
    /// </summary>
    public ICollection<UIAllianceGuardianItemBaseInfo> GetAllGuardianList()
    {
        List<UIAllianceGuardianItemBaseInfo> list = null;
        if (m_guardians != null)
        {
            list = new List<UIAllianceGuardianItemBaseInfo>();
            if (m_guardians.ownGuardians != null)
            {
                foreach (var guardian in m_guardians.ownGuardians)
                {
                    var item = CreateGuardianItem(guardian);
                    if (item == null)
                    {
                        continue;
                    }
                    list.Add(item);
                }
            }
            if (m_guardians.otherGuardians != null)
            {
                foreach (var guardian in m_guardians.otherGuardians)
                {
                    var item = CreateGuardianItem(guardian);
                    if (item == null)
                    {
                        continue;
                    }
                    list.Add(item);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// The player's ready heroes to pick a guardian from; a hero already dispatched is listed as
    /// Selected, so it cannot be picked again.
    /// </summary>
    public ICollection<UIAllianceGuardianItemBaseInfo> GetOwnHeroList()
    {
        List<UIAllianceGuardianItemBaseInfo> list = new List<UIAllianceGuardianItemBaseInfo>();
        foreach (Hero hero in PlayerMgr.Instance.GetLocalPlayer().HeroMgr.ReadyHeroes)
        {
            HeroDef def = hero.Def;
            if (def == null)
            {
                continue;
            }
            // Matched by hero definition through GetOwnGuardian, so any hero whose definition is
            // already dispatched shows as Selected.
            var status = GetOwnGuardian(hero.info.id) != null ? HeroItemStatus.Selected : HeroItemStatus.Common;
            list.Add(new UIAllianceGuardianItemBaseInfo{ heroIcon = def.portrait, roleIcon = def.RoleIcon, unitType = def.type, heroProfession = def.Profession, preamble = def.Preamble, level = hero.info.level, starRating = hero.info.star, name = def.DisplayName, colorRank = hero.info.colorRank, status = status, id = hero.info.id });
        }
        return list;
    }

    /// <summary>
    /// Returns null.
    /// </summary>
    public UIAllianceGuardianOwnItemInfo GetLockInfo()
    {
        return null;
    }

    /// <summary>
    /// Sends the dispatch for slot index, slot 0 by default; the cache changes only when the
    /// response reaches DispatchGuaridan.
    /// </summary>
    public bool DispatchHero(string heroId, int index = 0)
    {
        AllianceMessage.SendAllianceGuardianDispatchReq(index, heroId);
        return true;
    }

    public UIBattlePveHeroInfo GetHeroTips(string heroId)
    {
        return SnapshotUtility.GetHeroTips(heroId, true);
    }

    /// <summary>
    /// Sends the recall; the slot is cleared later by RecallGuardian.
    /// </summary>
    public bool RecallHero(string heroId)
    {
        AllianceMessage.SendAllianceGuardianRecallReq(heroId);
        return true;
    }

    public void ReqGuardianData()
    {
        AllianceMessage.SendAllianceGuardiansReq();
    }

    /// <summary>
    /// Shows two values for one dispatched hero: earnings so far and the defense loss for whole
    /// hours on duty; null when the hero has no slot.
    /// </summary>
    public UIAllianceGuardianIncomeInfo GetIncomeInfo(string heroId)
    {
        net.velmevel.proto.AllianceGuardianInfo guardian = GetOwnGuardian(heroId);
        if (guardian == null)
        {
            return null;
        }
        UIAllianceGuardianIncomeInfo item = new UIAllianceGuardianIncomeInfo();
        item.heroId = heroId;
        var hire = new net.velmevel.proto.GameThingInfo { thing = net.velmevel.proto.GameThing.GameAllianceCurrency, count = guardian.totalEarned * GameCore.Configuration.GetInt("AllianceGuardIncomCoefficient", 0) };
        item.hireValue = new UIGameThingInfo();
        SnapshotUtility.GtToCombatReward(hire, item.hireValue, null, false);
        var defense = new net.velmevel.proto.GameThingInfo();
        defense.thing = net.velmevel.proto.GameThing.GameAllianceCurrency;
        defense.count = 0;
        // A time of 0 leaves the defense value at 0.
        if (guardian.time != 0)
        {
            // 3,600,000 ms per hour with integer division, so 2.5 hours on duty gives 2 and a loss
            // of 2 times the configured hourly rate.
            int gap = (int)((OUtility.NowMilliSec - guardian.time) / 3600000);
            if (gap > 0)
            {
                defense.count = GameCore.Configuration.GetInt("AllianceGuardIncomeLossPerHour", 0) * gap;
            }
        }
        item.defenseValue = new UIGameThingInfo();
        SnapshotUtility.GtToCombatReward(defense, item.defenseValue, null, false);
        return item;
    }

    public void ReqGetRaidData()
    {
        AllianceMessage.SendAllianceRaidsBriefReq();
    }

    /// <summary>
    /// Null when there are no chapters; it can also be empty when every item is skipped because the
    /// local player is not among the members.
    /// </summary>
    public ICollection<UIAllianceRaidItemInfo> GetRaidList()
    {
        List<UIAllianceRaidItemInfo> list = null;
        if (m_raidsChapterList != null)
        {
            if (m_raidsChapterList.Count > 0)
            {
                list = new List<UIAllianceRaidItemInfo>();
                foreach (var c in m_raidsChapterList)
                {
                    UIAllianceRaidItemInfo item = CreateRaidsChapterItem(c);
                    if (item == null)
                    {
                        continue;
                    }
                    list.Add(item);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Checks the chapter against CampaignMgr first and shows the chapter-difficulty error text if
    /// refused; otherwise it requests the chapter detail, closes the raid dialog and opens the raid
    /// map for that chapter.
    /// </summary>
    public bool RaidGo(string chapterId)
    {
        int chapter = int.Parse(chapterId);
        if(!CampaignMgr.Instance.CanDoChapter(CampaignDifficulty.CampaignDifficultyRaids, chapter))
        {
            GameUI.Message(UIUtility.GetLocal("Tips_TooltipFromServer_" + ErrorCode.ALLIANCE_RAIDS_CHAPTER_SPECIFIC_DIFFICULTY_NOT_DONE.ToString(), false), GameUI.MessageType.Error);
            return false;
        }
        AllianceMessage.SendAllianceRaidsChapterDetailReq(chapter);
        GameUI.CloseDialog("UIAllianceRaidInfoDialog");
        ClientContext.Instance.SwitchIn(ContextNodeType.AllianceRaidsMap, "WarId", chapter, "DifficultyId", CampaignDifficulty.CampaignDifficultyRaids, "refresh", true);
        return true;
    }

    /// <summary>
    /// Sends a chapter reset; the same request serves both unlocking a locked chapter and
    /// restarting a finished or failed one.
    /// </summary>
    public bool RaidUnlock(string chapterId)
    {
        AllianceMessage.SendAllianceRaidsChapterResetReq(int.Parse(chapterId));
        return true;
    }

    /// <summary>
    /// The chapter id is not used; every masked chapter shows the same warning.
    /// </summary>
    public void LockMaskClick(string chapterId)
    {
        GameUI.Message(UIUtility.GetLocal("Alliance_Raids_HideMask", false), GameUI.MessageType.Warning);
    }
}
