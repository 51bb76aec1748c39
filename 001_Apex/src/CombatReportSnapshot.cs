using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// The report of a finished battle, made from the server's combat end reply: the ordinary report
/// (result, rewards, heroes, stars), the pvp report (both sides and the rating change) and the
/// realm report (the dungeon's stage, tier and tries). Going on leaves the battle; a retry asks
/// for the same battle again.
/// </summary>
public class CombatReportSnapshot : ICombatReportNormalInfo, ICombatReportPVPInfo, ICombatReportRolInfo
{
    private readonly MsgCombatEndRsp m_rsp;
    private readonly BattleMode m_mode;
    private readonly int m_levelBefore;

    /// <summary>
    /// levelBefore is the player's level when the battle was loaded.
    /// </summary>
    public CombatReportSnapshot(MsgCombatEndRsp rsp, BattleMode mode, int levelBefore)
    {
        m_rsp = rsp;
        m_mode = mode;
        m_levelBefore = levelBefore;
    }

    /// <summary>
    /// The realm's report for a realm battle, the pvp report when there was an opponent, else the
    /// ordinary one.
    /// </summary>
    public string ScreenName
    {
        get { return m_rsp.realmResult != null ? "RolCombatReport" : m_rsp.pvpOpponent != null ? "CombatReportPVP" : "CombatReport"; }
    }

    #region ICombatReportInfo

    public bool PlayAnimation
    {
        get { return true; }
    }

    public UICombatResult Result()
    {
        switch (m_rsp.result)
        {
            case CombatResult.CombatResult_Victory:
                return UICombatResult.Victory;
            case CombatResult.CombatResult_Defeat:
                return UICombatResult.Defeat;
            case CombatResult.CombatResult_Retreat:
                return UICombatResult.Retreat;
            default:
                return UICombatResult.Unknown;
        }
    }

    public bool HasPlayerLevelUp(ref int levelUpFrom, ref int levelUpTo)
    {
        levelUpFrom = m_levelBefore;
        levelUpTo = PlayerMgr.Instance.GetLocalPlayer().level;
        return levelUpTo > levelUpFrom;
    }

    /// <summary>
    /// The reply tells of no promotion and no new hero, so there is none to show.
    /// </summary>
    public bool HasHeroPromotionReady()
    {
        return false;
    }

    public void NotifyHeroPromotionReady()
    {
    }

    public void NotifyNewHeroList()
    {
    }

    public void TurnForward()
    {
        CombatMgr.Instance.Leave();
    }

    public void Retry()
    {
        CombatMessage.ResendCombatInitReq();
    }

    #endregion

    #region ICombatReportNormalInfo

    public UICombatType GetCombatType()
    {
        switch (m_mode)
        {
            case BattleMode.BATTLE_MODE_CRUSADER:
                return UICombatType.Toc;
            case BattleMode.BATTLE_MODE_SIEGE:
            case BattleMode.BATTLE_MODE_TOURNAMENT:
                return UICombatType.Pvp;
            case BattleMode.BATTLE_MODE_DUNGEON:
                return UICombatType.Dungeon;
            default:
                return UICombatType.Campaign;
        }
    }

    public UIPlayerInfo GetLastPlayerInfo()
    {
        UIPlayerInfo info = new UIPlayerInfo();
        PlayerMgr.FillInfo(PlayerMgr.Instance.GetLocalPlayer(), info);
        return info;
    }

    /// <summary>
    /// The battle's rewards; with the tag "EXP" the experience each star gives, with
    /// "FirstFullStar" the rewards of a first conquest and of a full score.
    /// </summary>
    public IList<UIGameThingInfo> GetRewards(string tag = "")
    {
        List<GameThingInfo> things = new List<GameThingInfo>();
        if (tag == "EXP")
        {
            foreach (int exp in m_rsp.playerXp)
            {
                GameThingInfo thing = new GameThingInfo();
                thing.thing = GameThing.GameExp;
                thing.count = exp;
                things.Add(thing);
            }
        }
        else if (tag == "FirstFullStar")
        {
            things.AddRange(m_rsp.rewardsFirstConquering);
            things.AddRange(m_rsp.rewardsFullStar);
        }
        else
        {
            things.AddRange(m_rsp.rewards);
        }
        List<UIGameThingInfo> rewards = new List<UIGameThingInfo>();
        foreach (GameThingInfo thing in things)
        {
            UICombatReward reward = new UICombatReward();
            SnapshotUtility.GtToCombatReward(thing, reward);
            rewards.Add(reward);
        }
        return rewards;
    }

    public IList<UIBattleHeroInfo> GetPlayerHeroes()
    {
        List<UIBattleHeroInfo> heroes = new List<UIBattleHeroInfo>();
        foreach (ResultHero result in m_rsp.resultHeroes)
        {
            MemHero hero = result.hero;
            UICombatReportHeroInfo info = new UICombatReportHeroInfo();
            info.id = hero.id;
            info.level = hero.level;
            info.starRating = hero.star;
            info.colorRank = hero.colorRank;
            info.expCurrent = hero.exp;
            info.expLast = result.lastExp;
            info.levelUped = result.leveledUp;
            info.capped = !HeroMgr.IsHeroLevelToNextExist(hero.level);
            info.isDead = m_rsp.deadHeroes.Contains(hero.id);
            HeroDef def = HeroMgr.GetDef(hero.id);
            if (def != null)
            {
                info.heroIcon = def.portrait;
                info.roleIcon = def.RoleIcon;
                info.unitType = def.type;
                info.heroModel = def.GetModel(hero.star);
            }
            heroes.Add(info);
        }
        return heroes;
    }

    public IList<UICombatCasualty> GetCasualties()
    {
        List<UICombatCasualty> casualties = new List<UICombatCasualty>();
        foreach (string heroId in m_rsp.deadHeroes)
        {
            HeroDef def = HeroMgr.GetDef(heroId);
            UICombatCasualty casualty = new UICombatCasualty();
            casualty.heroIcon = def != null ? def.portrait : string.Empty;
            casualties.Add(casualty);
        }
        return casualties;
    }

    public bool showStars
    {
        get { return GetCombatType() == UICombatType.Campaign; }
    }

    public int GetScoreStars()
    {
        return PlayerMgr.CalcScoreStar(m_rsp.score);
    }

    public int GetMana()
    {
        return m_rsp.mana;
    }

    /// <summary>
    /// The reply unlocks no area of its own.
    /// </summary>
    public void NotifyBuildingUnlock()
    {
    }

    /// <summary>
    /// A battle that was not won may be fought again.
    /// </summary>
    public bool CanRetry
    {
        get { return Result() != UICombatResult.Victory; }
    }

    #endregion

    #region ICombatReportPVPInfo

    public UIPVPReportTeamInfo GetOwner()
    {
        List<MemHero> heroes = new List<MemHero>();
        foreach (ResultHero result in m_rsp.resultHeroes)
        {
            heroes.Add(result.hero);
        }
        UIPVPReportTeamInfo info = TeamInfo(m_rsp.pvpSelf, m_rsp.pvpSelf != null ? m_rsp.pvpSelf.ratingNty : m_rsp.pvpSelfMini, heroes, m_rsp.deadHeroes);
        if (m_rsp.pvpSelf == null)
        {
            Player player = PlayerMgr.Instance.GetLocalPlayer();
            info.name = player.name;
            info.level = player.level;
            info.playerIcon = player.portrait;
        }
        info.rewards = GetRewards(string.Empty);
        return info;
    }

    public UIPVPReportTeamInfo GetOpponent()
    {
        CombatPvpEndPlayerData opponent = m_rsp.pvpOpponent;
        return TeamInfo(opponent, opponent != null ? opponent.ratingNty : null, m_rsp.enemyHeroes, m_rsp.enemyDeadHeros);
    }

    private static UIPVPReportTeamInfo TeamInfo(CombatPvpEndPlayerData data, CombatPvpRatingNty rating, IList<MemHero> heroes, IList<string> dead)
    {
        UIPVPReportTeamInfo info = new UIPVPReportTeamInfo();
        if (data != null)
        {
            info.name = data.userName;
            info.level = data.level;
            info.power = data.power;
            info.playerIcon = data.portrait;
        }
        if (rating != null)
        {
            info.rating = rating.orgRating;
            info.addRating = rating.ratingOffset;
        }
        info.heroes = new List<UIBattlePlayerHeroInfo>();
        foreach (MemHero hero in heroes)
        {
            UIBattlePlayerHeroInfo heroInfo = SnapshotUtility.CreateUIBattlePvePlayerHeroInfo(dead.Contains(hero.id) ? HeroItemStatus.Dead : HeroItemStatus.Common, hero.id, hero.level, hero.star, hero.colorRank);
            if (heroInfo != null)
            {
                info.heroes.Add(heroInfo);
            }
        }
        info.rewards = new List<UIGameThingInfo>();
        return info;
    }

    #endregion

    #region ICombatReportRolInfo

    public int stage
    {
        get { return m_rsp.realmResult.stage; }
    }

    public int tier
    {
        get { return m_rsp.realmResult.tier; }
    }

    public float progress
    {
        get { return m_rsp.realmResult.progress; }
    }

    public float maxProgress
    {
        get { return m_rsp.realmResult.maxProgress; }
    }

    public int previousStage
    {
        get { return m_rsp.realmResult.previousStage; }
    }

    public string availableIcon
    {
        get
        {
            ResDungeonDef def = DungeonMgr.Instance.GetDungeonDef(m_rsp.realmResult.dungeonDefId);
            return def != null ? def.avialableIcon : string.Empty;
        }
    }

    public string clearedIcon
    {
        get
        {
            ResDungeonDef def = DungeonMgr.Instance.GetDungeonDef(m_rsp.realmResult.dungeonDefId);
            return def != null ? def.clearedIcon : string.Empty;
        }
    }

    public IList<UIGameThingInfo> GetRewards()
    {
        return GetRewards(string.Empty);
    }

    /// <summary>
    /// The tries a day the dungeon allows (the setup screen reads the same setting), less those
    /// the dungeon has had.
    /// </summary>
    public int triesLeft
    {
        get { return m_rsp.dungeon != null ? triesCapacity - m_rsp.dungeon.tryTime : triesCapacity; }
    }

    public int triesCapacity
    {
        get { return GameCore.Configuration.GetInt(j.StringTable.Get(46747), 0); }
    }

    /// <summary>
    /// The reply tells of no new tier or rune to announce.
    /// </summary>
    public void NotifyNewTier()
    {
    }

    public bool NotifyUnlockRune()
    {
        return false;
    }

    /// <summary>
    /// The dungeon's next battle: the server knows the tier it has reached.
    /// </summary>
    public void NextTier()
    {
        CombatMessage.SendDungeonCombatInitReq(m_rsp.realmResult.dungeonDefId);
    }

    #endregion
}
