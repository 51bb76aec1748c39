using System;
using System.Collections.Generic;
using UnityEngine;
using net.velmevel.proto;

/// <summary>
/// The campaign: its static campaigns and chapters (the CampaignInfo and ChapterInfo sheets, read
/// by Init), where each item drops, the player's records from the server, and which chapter and
/// difficulty the campaign map shows. It is the battle setup's model of the campaign chosen.
/// </summary>
public class CampaignMgr : IBattlePveInfoProvider
{
    private static CampaignMgr s_instance = new CampaignMgr();
    private static Dictionary<string, ResCampaignInfo> s_campaigns = new Dictionary<string, ResCampaignInfo>();
    private static Dictionary<int, ResChapterInfo> s_chapters = new Dictionary<int, ResChapterInfo>();
    private static Dictionary<string, List<ItemLinkInfo>> s_itemLinks = new Dictionary<string, List<ItemLinkInfo>>();

    public static CampaignMgr Instance
    {
        get { return s_instance; }
    }

    public event Action<int> onChapterEnter;
    public event Action<float> onChapterExit;

    public string debugCampaignId = string.Empty;

    private Dictionary<string, CampaignRecord> m_records = new Dictionary<string, CampaignRecord>();
    private int m_regionNo = -1;
    private bool m_regionView;
    private CampaignDifficulty m_selectedDifficulty = CampaignDifficulty.CampaignDifficultyNormal;
    private ResCampaignInfo m_campaign;

    #region static data

    public static void Init()
    {
        s_campaigns.Clear();
        Spreadsheet sheet = new Spreadsheet("CampaignInfo");
        foreach (string tab in sheet.Categories)
        {
            for (int row = 0; row < sheet.GetNumRows(tab); row++)
            {
                ResCampaignInfo info = new ResCampaignInfo();
                info.Load(sheet, tab, row);
                s_campaigns[info.uniqueName] = info;
            }
        }
        s_chapters.Clear();
        sheet = new Spreadsheet("ChapterInfo");
        foreach (string tab in sheet.Categories)
        {
            for (int row = 0; row < sheet.GetNumRows(tab); row++)
            {
                ResChapterInfo info = new ResChapterInfo();
                info.Load(sheet, tab, row);
                s_chapters[info.chapter] = info;
            }
        }
        CampaignTriggerMgr.Load();
    }

    /// <summary>Indexes every campaign's materials by item, so an item can tell where it drops.</summary>
    public static void InitItemLink()
    {
        s_itemLinks.Clear();
        foreach (ResCampaignInfo info in s_campaigns.Values)
        {
            foreach (KeyValuePair<string, int> material in info.materials)
            {
                List<ItemLinkInfo> links;
                if (!s_itemLinks.TryGetValue(material.Key, out links))
                {
                    links = new List<ItemLinkInfo>();
                    s_itemLinks[material.Key] = links;
                }
                links.Add(new ItemLinkInfo(info.uniqueName, material.Value));
            }
        }
    }

    public static IList<ItemLinkInfo> GetItemLinks(string itemId)
    {
        List<ItemLinkInfo> links;
        return itemId != null && s_itemLinks.TryGetValue(itemId, out links) ? links : null;
    }

    public static ResChapterInfo GetChapterInfo(int chapter)
    {
        ResChapterInfo info;
        return s_chapters.TryGetValue(chapter, out info) ? info : null;
    }

    /// <summary>The campaign named keyName on the map at this difficulty.</summary>
    public static ResCampaignInfo GetResCampaignInfo(string keyName, CampaignDifficulty difficulty)
    {
        foreach (ResCampaignInfo info in s_campaigns.Values)
        {
            if (info.name == keyName && info.difficulty == difficulty)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>The unique id of the node keyName at this difficulty; empty when it has none.</summary>
    public static string CorrectUnique(string keyName, CampaignDifficulty difficulty)
    {
        ResCampaignInfo info = GetResCampaignInfo(keyName, difficulty);
        return info != null ? info.uniqueName : string.Empty;
    }

    /// <summary>The unique id of a node that has one version only, whatever its difficulty.</summary>
    public static string GetUniqueSpecialNodeName(string keyName)
    {
        foreach (ResCampaignInfo info in s_campaigns.Values)
        {
            if (info.name == keyName)
            {
                return info.uniqueName;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// The last campaign of a chapter at the difficulty before this one: finishing it finishes the
    /// chapter there and opens this difficulty.
    /// </summary>
    public static string GetChapterPredifficultyCampaign(int chapter, CampaignDifficulty difficulty)
    {
        ResCampaignInfo last = null;
        foreach (ResCampaignInfo info in s_campaigns.Values)
        {
            if (info.chapter == chapter && info.difficulty == difficulty - 1 &&
                (last == null || string.CompareOrdinal(info.numstr, last.numstr) > 0))
            {
                last = info;
            }
        }
        return last != null ? last.uniqueName : string.Empty;
    }

    /// <summary>
    /// True while the player holds fewer runes than the configured maximum. Otherwise, with show
    /// set, a warning is shown whose confirm goes on with onContinue, and the result is false.
    /// </summary>
    public static bool RuneFullWarning(bool show, Action onContinue)
    {
        int max = GameCore.Configuration.GetInt("RuneMaxCount", int.MaxValue);
        if (PlayerMgr.Instance.GetLocalPlayer().Runes.Count < max)
        {
            return true;
        }
        if (show)
        {
            GameUI.MessageBox(UIUtility.GetLocal("RUNE_FULL_WARNING", false), null, null, onContinue);
        }
        return false;
    }

    public static void HandleCampaignRaidRsp(MsgCampaignRaidRsp rsp)
    {
        UIGameThingGainsSnapshot snapshot = new UIGameThingGainsSnapshot();
        snapshot.title = "raidTitle";
        snapshot.desc = "raidDescription";
        snapshot.needLoc = true;
        snapshot.items = new List<UIGameThingInfo>();
        foreach (GameThingInfo gtInfo in rsp.rewards)
        {
            UIGameThingGainInfo reward = new UIGameThingGainInfo();
            reward.oldCount = SnapshotUtility.GtToCombatReward(gtInfo, reward, PlayerMgr.Instance.GetLocalPlayer(), true);
            snapshot.items.Add(reward);
        }
        GameUI.OpenDialog(DialogType.GainGameThing, snapshot, string.Empty);
        if (Instance.OnRainComplete != null)
        {
            Instance.OnRainComplete();
        }
    }

    #endregion

    #region the player's progress

    public void ReloadCampaignHistory(List<CampaignRecord> records)
    {
        m_records.Clear();
        foreach (CampaignRecord record in records)
        {
            if (record != null && !string.IsNullOrEmpty(record.name))
            {
                m_records[record.name] = record;
            }
        }
    }

    /// <summary>A campaign's record as a battle's end left it.</summary>
    public void UpdateRecord(CampaignRecord record)
    {
        m_records[record.name] = record;
    }

    public CampaignRecord GetRecord(string uniqueName)
    {
        CampaignRecord record;
        return uniqueName != null && m_records.TryGetValue(uniqueName, out record) ? record : null;
    }

    public ResCampaignInfo GetResCampaignInfo(string uniqueName)
    {
        ResCampaignInfo info;
        return uniqueName != null && s_campaigns.TryGetValue(uniqueName, out info) ? info : null;
    }

    public bool IsCampaignFinished(string uniqueName)
    {
        CampaignRecord record = GetRecord(uniqueName);
        return record != null && record.score > 0;
    }

    /// <summary>
    /// A campaign is open once every campaign before it is finished and the player has reached
    /// its chapter's level. A raid campaign is open as the alliance's raid records say.
    /// </summary>
    public bool CanDoCampaign(string uniqueName)
    {
        ResCampaignInfo info = GetResCampaignInfo(uniqueName);
        if (info == null)
        {
            return false;
        }
        if (info.difficulty == CampaignDifficulty.CampaignDifficultyRaids)
        {
            return AllianceMgr.Instance.CanDoRaidsCampaign(info);
        }
        ResChapterInfo chapter = GetChapterInfo(info.chapter);
        if (chapter != null && PlayerMgr.Instance.GetLocalPlayer().level < chapter.minLv)
        {
            return false;
        }
        foreach (string pre in info.preCampaignsId)
        {
            if (!IsCampaignFinished(pre))
            {
                return false;
            }
        }
        return true;
    }

    public bool CanDoChapter(int chapter)
    {
        return CanDoChapter(m_selectedDifficulty, chapter);
    }

    /// <summary>
    /// A chapter is open at a difficulty when one of its campaigns there is; a raid chapter when
    /// the alliance's raid of it is in process.
    /// </summary>
    public bool CanDoChapter(CampaignDifficulty difficulty, int chapter)
    {
        if (difficulty == CampaignDifficulty.CampaignDifficultyRaids)
        {
            return AllianceMgr.Instance.CanDoRaidsChapter(chapter);
        }
        foreach (ResCampaignInfo info in s_campaigns.Values)
        {
            if (info.chapter == chapter && info.difficulty == difficulty && CanDoCampaign(info.uniqueName))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A campaign kind is open when one of its chapters is. The character challenge is the hero
    /// game, whose campaigns stand at the Hell difficulty.
    /// </summary>
    public bool CanDoChapter(GameCore.ECampaignType type)
    {
        foreach (int chapter in s_chapters.Keys)
        {
            if (CanDoChapter(CampaignDifficulty.CampaignDifficultyHell, chapter))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>How many chapters are open at the selected difficulty.</summary>
    public int ChapterFlag
    {
        get
        {
            int count = 0;
            foreach (int chapter in s_chapters.Keys)
            {
                if (CanDoChapter(chapter))
                {
                    count++;
                }
            }
            return count;
        }
    }

    public int food
    {
        get { return PlayerMgr.Instance.GetLocalPlayer().GetResource(ResourceType.ResFoodCurrency); }
    }

    public void RaidCampaign(string uniqueName)
    {
        MsgCampaignRaidReq req = new MsgCampaignRaidReq();
        req.raidCampaign = uniqueName;
        req.raidCount = 1;
        MessageBody body = new MessageBody();
        body.campaignRaidReq = req;
        PreCalcClient.RequestServer(MessageId.MSG_CAMPAIGN_RAID_REQ, body);
    }

    /// <summary>Drops from the campaign team the guardians of other players that can no longer be hired.</summary>
    public void UpdateTeamGuardians()
    {
        HeroMgr heroMgr = PlayerMgr.Instance.GetLocalPlayer().HeroMgr;
        foreach (BattleTeamType type in new BattleTeamType[] { BattleTeamType.BattleTeam_Campaign, BattleTeamType.BattleTeam_Raids })
        {
            HeroMgr.BattleTeamSettings team = heroMgr.GetTeamSettings(type);
            if (team == null)
            {
                continue;
            }
            team.heroes.RemoveAll(h => !string.IsNullOrEmpty(HeroMgr.GetUserIdFromHeroId(h.heroId)) &&
                AllianceMgr.Instance.GetHireableGuardian(h.heroId) == null);
        }
    }

    #endregion

    #region the campaign map

    public int RegionNo
    {
        get { return m_regionNo; }
    }

    public bool IsRegionView
    {
        get { return m_regionView; }
    }

    public CampaignDifficulty SelectedDifficulty
    {
        get { return m_selectedDifficulty; }
    }

    public string GetUniqueCampaignIdBySelectedDiff(string keyName)
    {
        return CorrectUnique(keyName, m_selectedDifficulty);
    }

    /// <summary>Chapter -1 shows the world; any other must exist. Returns false when it does not.</summary>
    public bool SetupChapter(int chapter, CampaignDifficulty difficulty)
    {
        m_selectedDifficulty = difficulty;
        if (chapter == -1)
        {
            m_regionView = false;
            return true;
        }
        if (GetChapterInfo(chapter) == null)
        {
            return false;
        }
        m_regionNo = chapter;
        m_regionView = true;
        return true;
    }

    /// <summary>The campaign whose setup is open, as SetupCampaign chose it.</summary>
    public string SetupCampaignName
    {
        get { return m_campaign != null ? m_campaign.uniqueName : null; }
    }

    public void SetupCampaign(ResCampaignInfo info)
    {
        m_campaign = info;
        m_selectedDifficulty = info.difficulty;
        m_regionNo = info.chapter;
        m_regionView = true;
    }

    /// <summary>Zooms the map into a chapter, leaving the chapter shown before.</summary>
    public void EnterRegion(int chapter, bool animate = true)
    {
        CampaignConfig config = CampaignConfig.Instance;
        float time = animate && config != null ? config.zoom_in_visual_time : 0f;
        if (m_regionView && m_regionNo != chapter && onChapterExit != null)
        {
            onChapterExit(time);
        }
        m_regionNo = chapter;
        m_regionView = true;
        if (config != null)
        {
            config.GetInRegion(chapter, time);
        }
        if (onChapterEnter != null)
        {
            onChapterEnter(chapter);
        }
    }

    /// <summary>Opens the battle setup of a campaign.</summary>
    public void OpenCampaign(string uniqueName)
    {
        ResCampaignInfo info = GetResCampaignInfo(uniqueName);
        if (info == null)
        {
            Debug.LogError("Unknown campaign: " + uniqueName);
            return;
        }
        SetupCampaign(info);
        ClientContext.Instance.SwitchIn(ContextNodeType.CampaignNode, "CampaignInfo", info);
    }

    /// <summary>The map node of a campaign, found among the scene's campaign nodes by its name.</summary>
    public CampaignNode GetNode(string keyName)
    {
        foreach (CampaignNode node in UnityEngine.Object.FindObjectsOfType<CampaignNode>())
        {
            if (node.keyName == keyName)
            {
                return node;
            }
        }
        return null;
    }

    /// <summary>The map was unloaded: the next one starts from the world view.</summary>
    public void NotifyFlushCache()
    {
        m_regionView = false;
    }

    #endregion

    #region IBattlePveInfoProvider

    public event Action OnRainComplete;

    /// <summary>
    /// The campaign chosen: its name, cost, stars, the enemies of its encounter and its first
    /// conquering loot.
    /// </summary>
    public UICampaignBaseInfo GetCampaignInfo()
    {
        UICampaignInfo info = new UICampaignInfo();
        info.armyHeros = new List<UIBattlePveHeroInfo>();
        info.loots = new List<UIGameThingInfo>();
        if (m_campaign == null)
        {
            return info;
        }
        info.campaignName = m_campaign.DisplayName;
        info.foodCost = m_campaign.foodCost;
        info.isLock = !CanDoCampaign(m_campaign.uniqueName);
        info.isRaidLock = !CanRaid;
        info.raidCost = 1;
        CampaignRecord record = GetRecord(m_campaign.uniqueName);
        info.starLevel = record != null ? record.score : 0;
        foreach (EncounterInfo encounter in Encounters.Instance.GetEncounterData(m_campaign.uniqueName, m_campaign.difficulty))
        {
            UIBattlePveHeroInfo hero = SnapshotUtility.CreateHeroTipsInfo(encounter.UnitId);
            hero.level = encounter.UnitLevel;
            hero.colorRank = encounter.ColorRank;
            hero.starRating = encounter.Stars;
            info.armyHeros.Add(hero);
            info.enemiesPower += HeroMgr.EvaluateHeroPower(encounter.ToMemHero());
        }
        info.loots = SnapshotUtility.GetCombatRewardsFromLoots(m_campaign.firstConqueringLoot);
        return info;
    }

    public int foodCapacity
    {
        get { return PlayerMgr.Instance.GetResourceLimit(ResourceType.ResFoodCurrency); }
    }

    public int raidTicket
    {
        get
        {
            PropertyItem item = PlayerMgr.Instance.GetLocalPlayer().GetItem(GameCore.Configuration.Get("Raid Ticket Item", string.Empty));
            return item != null ? item.number : 0;
        }
    }

    /// <summary>Tries left today at the campaign chosen, of its sheet's maximum (0: no limit).</summary>
    public int chance
    {
        get
        {
            CampaignRecord record = m_campaign != null ? GetRecord(m_campaign.uniqueName) : null;
            return Mathf.Max(0, maxchance - (record != null ? record.playCount : 0));
        }
    }

    public int maxchance
    {
        get { return m_campaign != null ? m_campaign.maxTry : 0; }
    }

    public bool NeedChance
    {
        get { return maxchance > 0; }
    }

    /// <summary>A finished campaign may be raided with a ticket while it has tries left.</summary>
    public bool CanRaid
    {
        get { return m_campaign != null && IsCampaignFinished(m_campaign.uniqueName) && raidTicket > 0 && (!NeedChance || chance > 0); }
    }

    /// <summary>Food and raid tickets can always be bought.</summary>
    public bool CanAddResource
    {
        get { return true; }
    }

    /// <summary>With the runes full a warning may be shown first, whose confirm raids.</summary>
    public bool RaidCampaign(bool canDialogManaFull)
    {
        if (!CanRaid)
        {
            return false;
        }
        string uniqueName = m_campaign.uniqueName;
        if (!RuneFullWarning(canDialogManaFull, () => RaidCampaign(uniqueName)))
        {
            return false;
        }
        RaidCampaign(uniqueName);
        return true;
    }

    public bool Back()
    {
        ClientContext.Instance.SwitchOut();
        return true;
    }

    /// <summary>An open campaign goes on to its team; with the runes full a warning is shown first.</summary>
    public bool EnterEdit()
    {
        if (m_campaign == null || !CanDoCampaign(m_campaign.uniqueName) || !RuneFullWarning(true, OpenEditTeam))
        {
            return false;
        }
        OpenEditTeam();
        return true;
    }

    private void OpenEditTeam()
    {
        ClientContext.Instance.SwitchIn(ContextNodeType.CampaignEditTeam);
    }

    public UICombatRewardDetail GetRewardDetail(string id)
    {
        return SnapshotUtility.GetRewardDetail(id);
    }

    #endregion
}
