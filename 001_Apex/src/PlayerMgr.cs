/*
 * Gives one shared PlayerMgr and builds the local player lazily. The per-level table is filled by
 * the static Init from every category of the level sheet. GetResourceLimit reads that table at the
 * local player's level, or the configuration, and Player.AddResource and Produce use it as their
 * caps. The name cache answers from memory and otherwise sends a request, whose answer arrives
 * through UpdateIdNameCache and onNameCacheUpdated. The player-center methods send rename and icon
 * requests, and the Handle*Rsp methods apply the server's replies to the local player and raise
 * the change events.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using net.velmevel.proto;
using Funplus;

/// <summary>
/// Holds the local player, the per-level static table (Config/LevelInfo, the sheet ExpIndicator
/// reads), the resource limits and the cache of other players' names. It is also the player
/// center's info provider (the Options dialog is opened with PlayerMgr.Instance).
/// </summary>
public class PlayerMgr : IPlayerCenterInfoProvider
{
    /// <summary>
    /// One row of the level sheet. foodMax caps food, and foodRate and foodAmount drive
    /// Player.UpdateResProduct.
    /// </summary>
    public class LevelStaticInfo
    {
        public int level;
        public int exp;
        public int foodMax;
        public int foodRate;
        public int foodAmount;
        public int foodReward;
        public int gemReward;
    }

    private const string k_levelSheet = "Config/LevelInfo";

    /// <summary>
    /// Created with the class, so Instance is never null.
    /// </summary>
    private static PlayerMgr s_instance = new PlayerMgr();
    /// <summary>
    /// Static and shared. It stays empty until Init, and before that every GetLevelStaticInfo
    /// returns null.
    /// </summary>
    private static Dictionary<int, LevelStaticInfo> s_levelInfos = new Dictionary<int, LevelStaticInfo>();

    public static PlayerMgr Instance
    {
        get { return s_instance; }
    }

    /// <summary>
    /// Receives only the mappings that have just arrived, not the whole cache.
    /// </summary>
    public event Action<ICollection<IdNameMapping>> onNameCacheUpdated;
    public event Action OnPlayerInfoChanged;
    public event Action OnPlayerBehaviourDataReady;

    private Player m_localPlayer;
    private Dictionary<string, IdNameMapping> m_idNameCache = new Dictionary<string, IdNameMapping>();
    /// <summary>
    /// A single object updated in place. GetPlayerBehaviour always returns this same instance.
    /// </summary>
    private UIPlayerBehaviourInfo m_behaviour = new UIPlayerBehaviourInfo();

    public static void Init()
    {
        // Clearing stops a second Init from keeping rows that are gone from the sheet.
        s_levelInfos.Clear();
        Spreadsheet sheet = new Spreadsheet(k_levelSheet);
        foreach (string category in sheet.Categories)
        {
            int rows = sheet.GetNumRows(category);
            for (int row = 0; row < rows; row++)
            {
                LevelStaticInfo info = new LevelStaticInfo();
                // Empty cells read as 0. Rows from every category go into one map keyed by level,
                // so a repeated level keeps the last row and a row with no level lands under 0.
                info.level = sheet.GetInt(category, "Level", row, 0);
                info.exp = sheet.GetInt(category, "Exp", row, 0);
                info.foodMax = sheet.GetInt(category, "FoodMax", row, 0);
                info.foodRate = sheet.GetInt(category, "FoodRate", row, 0);
                info.foodAmount = sheet.GetInt(category, "FoodAmount", row, 0);
                info.foodReward = sheet.GetInt(category, "FoodReward", row, 0);
                info.gemReward = sheet.GetInt(category, "GemReward", row, 0);
                s_levelInfos[info.level] = info;
            }
        }
    }

    /// <summary>
    /// The local player exists from the first call; its user id is the one the network client
    /// logged in with.
    /// </summary>
    public Player GetLocalPlayer()
    {
        // Created on first use and then reused, so every caller shares one Player.
        if (m_localPlayer == null)
        {
            m_localPlayer = new Player();
        }
        // The user id is filled in on each call while it is still empty. If the network client is
        // not ready, it stays empty and is tried again on the next call.
        if (string.IsNullOrEmpty(m_localPlayer.m_userId) && ONetworkClient.Instance != null)
        {
            m_localPlayer.m_userId = ONetworkClient.Instance.UserId ?? string.Empty;
        }
        return m_localPlayer;
    }

    public LevelStaticInfo GetLevelStaticInfo(int level)
    {
        LevelStaticInfo info;
        return s_levelInfos.TryGetValue(level, out info) ? info : null;
    }

    /// <summary>Food is capped by the player's level, pvp tickets and ability points by the configuration; the rest have no cap.</summary>
    public int GetResourceLimit(ResourceType type)
    {
        switch (type)
        {
            case ResourceType.ResFoodCurrency:
                // Follows the local player's level. With no row the limit is 0, and since
                // AddResource caps a gain at max(0, old), food then cannot grow.
                LevelStaticInfo info = GetLevelStaticInfo(GetLocalPlayer().level);
                return info != null ? info.foodMax : 0;
            case ResourceType.ResPvpTicket:
                // With no configured value the cap is int.MaxValue, the same as no cap.
                return GameCore.Configuration.GetInt("PvpTicketMax", int.MaxValue);
            case ResourceType.ResAbilityCurrency:
                return GameCore.Configuration.GetInt("AbilityPointMax", int.MaxValue);
            default:
                return int.MaxValue;
        }
    }

    /// <summary>Stars of a campaign score: the score counts them, at most three.</summary>
    public static int CalcScoreStar(int score)
    {
        // Example: -2 gives 0, 2 gives 2 and 5 gives 3.
        return Mathf.Clamp(score, 0, 3);
    }

    public static void FillInfo(Player player, UIPlayerInfo info)
    {
        if (player == null || info == null)
        {
            return;
        }
        info.name = player.name;
        info.level = player.level;
        info.expCurrent = player.exp;
        LevelStaticInfo levelInfo = Instance.GetLevelStaticInfo(player.level);
        // The level row's exp, or 0 when no row exists for that level.
        info.expTotal = levelInfo != null ? levelInfo.exp : 0;
        info.icon = player.portrait;
        info.rating = player.rating;
        info.allianceName = player.allianceName;
        info.gemCurrency = player.gemCurrency;
    }

    #region id-name cache

    public void UpdateIdNameCache(MsgIdNameMappingRsp rsp)
    {
        // Existing entries for the same user id are overwritten.
        foreach (IdNameMapping mapping in rsp.idnames)
        {
            m_idNameCache[mapping.userId] = mapping;
        }
        if (onNameCacheUpdated != null)
        {
            onNameCacheUpdated(rsp.idnames);
        }
    }

    public void UpdateIdNameCache(string userId, IdNameMapping mapping)
    {
        m_idNameCache[userId] = mapping;
        if (onNameCacheUpdated != null)
        {
            // Listeners get a one-element array holding just this mapping.
            onNameCacheUpdated(new IdNameMapping[] { mapping });
        }
    }

    /// <summary>An id not in the cache is asked of the server and reads as null until the answer
    /// comes (onNameCacheUpdated).</summary>
    public IdNameMapping GetInfoById(string userId)
    {
        IdNameMapping mapping;
        // A null id is never cached and never requested.
        if (userId != null && m_idNameCache.TryGetValue(userId, out mapping))
        {
            return mapping;
        }
        if (!string.IsNullOrEmpty(userId))
        {
            // Every miss sends a request, so repeated lookups before the answer arrives send more
            // requests.
            PlayerMessage.SendIdNameMappingReq(new List<string> { userId });
        }
        return null;
    }

    public string GetNameById(string userId)
    {
        IdNameMapping mapping = GetInfoById(userId);
        // Null while the name is unknown or still being requested.
        return mapping != null ? mapping.userName : null;
    }

    #endregion

    #region replies

    public void HandlePlayerSetNameRsp(MsgPlayerSetNameRsp rsp)
    {
        // The name setter raises OnPlayerNameChanged first, then this method raises
        // OnPlayerDataChanged and OnPlayerInfoChanged.
        GetLocalPlayer().name = rsp.name;
        GetLocalPlayer().TriggerPlayerDataChanged();
        if (OnPlayerInfoChanged != null)
        {
            OnPlayerInfoChanged();
        }
    }

    public void HandlePlayerUpdateIconRsp(MsgPlayerUpdateIconRsp rsp)
    {
        // The portrait is a plain field with no event of its own, so the data change is raised
        // right after.
        GetLocalPlayer().portrait = rsp.iconStr;
        GetLocalPlayer().TriggerPlayerDataChanged();
        if (OnPlayerInfoChanged != null)
        {
            OnPlayerInfoChanged();
        }
    }

    public void HandlePlayerBehaviourInfoRsp(MsgPlayerBehaviourInfoRsp rsp)
    {
        // Copies each stat into the shared object, then tells listeners it is ready.
        m_behaviour.bestPvPRankAttained = rsp.bestPvPRankAttained;
        m_behaviour.bestPvPRatingAttained = rsp.bestPvPRatingAttained;
        m_behaviour.totalKills = rsp.totalKills;
        m_behaviour.chestsOpened = rsp.chestsOpened;
        m_behaviour.totalEncounter = rsp.totalEncounter;
        m_behaviour.encounterVictory = rsp.encounterVictory;
        m_behaviour.totalPvpAttack = rsp.totalPvpAttack;
        m_behaviour.pvpAttackVictory = rsp.pvpAttackVictory;
        m_behaviour.totalPvpDefend = rsp.totalPvpDefend;
        m_behaviour.pvpDefendVictory = rsp.pvpDefendVictory;
        if (OnPlayerBehaviourDataReady != null)
        {
            OnPlayerBehaviourDataReady();
        }
    }

    #endregion

    #region IPlayerCenterInfoProvider

    /// <summary>The first name is free; a rename costs the configured gems.</summary>
    public int updateNameCost
    {
        // hasSetName is false until a name is set, so the first name always costs 0.
        get { return GetLocalPlayer().hasSetName ? GameCore.Configuration.GetInt("PlayerRenameCost", 0) : 0; }
    }

    public UIPlayerBehaviourInfo GetPlayerBehaviour()
    {
        return m_behaviour;
    }

    public UIGameSettings GetCurGameSettings()
    {
        UserMgr userMgr = GameCore.Instance.UserMgr;
        UIGameSettings settings = new UIGameSettings();
        settings.music = userMgr.MusicEnabled;
        settings.soundsEffect = userMgr.SoundsEffect;
        settings.musicVolume = userMgr.MusicVolume;
        settings.soundEffectVolume = userMgr.SoundEffectVolume;
        settings.notification = userMgr.Notification;
        settings.enemyDeployTargetLines = userMgr.EnemyDeployTargetLines;
        settings.gameMode = userMgr.GameMode;
        // These lambdas only wrap the bind call; nothing is bound until the settings screen
        // invokes them.
        settings.faceBookCallback = callback => OIxnelix.BindAccount(FunplusAccountType.FPAccountTypeFacebook, callback);
        settings.googlePlusCallback = callback => OIxnelix.BindAccount(FunplusAccountType.FPAccountTypeGooglePlus, callback);
        settings.snsNameFacebook = GetSnsName(FunplusAccountType.FPAccountTypeFacebook);
        settings.snsNameGooglePlus = GetSnsName(FunplusAccountType.FPAccountTypeGooglePlus);
        settings.FQACallBack = OIxnelix.ShowFAQs;
        settings.helpCallBack = OIxnelix.ShowConversation;
        settings.logoutCallBack = () => OIxnelix.Logout();
        return settings;
    }

    /// <summary>The social account the signed-in account is bound to, when it is of that type.</summary>
    private static string GetSnsName(FunplusAccountType type)
    {
        FunplusSession session = OIxnelix.Session;
        // Null when there is no session or the account is of another type.
        return session != null && session.AccountType == type ? session.SnsId : null;
    }

    public bool SaveGameSettings(UIGameSettings settings)
    {
        UserMgr userMgr = GameCore.Instance.UserMgr;
        userMgr.MusicEnabled = settings.music;
        userMgr.SoundsEffect = settings.soundsEffect;
        userMgr.MusicVolume = settings.musicVolume;
        userMgr.SoundEffectVolume = settings.soundEffectVolume;
        userMgr.Notification = settings.notification;
        userMgr.EnemyDeployTargetLines = settings.enemyDeployTargetLines;
        userMgr.GameMode = settings.gameMode;
        // Persisted once, after all fields are set. The method always returns true.
        userMgr.SaveUserSettings();
        return true;
    }

    public bool UpdatePlayerIcon(string newIcon)
    {
        // Returns false without a request for an empty or unchanged icon. true only means a
        // request was sent; the portrait changes in HandlePlayerUpdateIconRsp.
        if (string.IsNullOrEmpty(newIcon) || newIcon == GetLocalPlayer().portrait)
        {
            return false;
        }
        PlayerMessage.SendPlayeUpdateIconReq(newIcon);
        return true;
    }

    public bool UpdatePlayerName(string newName)
    {
        if (string.IsNullOrEmpty(newName) || newName == GetLocalPlayer().name)
        {
            return false;
        }
        // Gems are only checked here, not deducted. The new name is applied by
        // HandlePlayerSetNameRsp.
        if (GetLocalPlayer().gemCurrency < updateNameCost)
        {
            return false;
        }
        PlayerMessage.SendPlayerSetNameReq(newName);
        return true;
    }

    public void TurnBack()
    {
        ClientContext.Instance.SwitchOut();
    }

    public UIPlayerInfo GetCurPlayer()
    {
        UIPlayerInfo info = new UIPlayerInfo();
        // A new UIPlayerInfo is built on every call.
        FillInfo(GetLocalPlayer(), info);
        return info;
    }

    /// <summary>The player may show the portrait of any hero the player owns.</summary>
    public IList<string> GetSelectIconList()
    {
        List<string> icons = new List<string>();
        foreach (Hero hero in GetLocalPlayer().HeroMgr.AllHeroes)
        {
            HeroDef def = hero.Def;
            // Each portrait is listed once, in the order of AllHeroes, skipping heroes with no
            // definition or no portrait.
            if (def != null && !string.IsNullOrEmpty(def.portrait) && !icons.Contains(def.portrait))
            {
                icons.Add(def.portrait);
            }
        }
        return icons;
    }

    #endregion
}
