/*
 * Init must run before any static lookup, because every static table is empty until it fills them
 * from the design sheets. Within each table a later row with the same key replaces an earlier one.
 * An instance belongs to one Player. It keeps the owned heroes keyed by their info.id and a list
 * of battle teams matched on type plus secondaryType. UpdateHero compares the stored hero with its
 * replacement to decide which events to raise. Team edits stay local until SendTeam builds an
 * MsgSaveBattleTeamReq and sends it through PreCalcClient.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using net.velmevel.proto;

/// <summary>
/// Static hero data (definitions, colour ranks, stats, experience, stars and ability tables,
/// read from the design sheets by Init) and, per player, the heroes the player owns and the
/// battle teams. A hero of another player is known by an id of the form "userId:defId".
/// </summary>
public partial class HeroMgr
{
    /// <summary>
    /// One row of HeroAbilityUnlock: the colour rank a hero must reach before this ability slot
    /// counts as unlocked.
    /// </summary>
    public class AbilityUnlockDef
    {
        public int slot;
        public int color;
    }

    /// <summary>One hero of a battle team and where the player last placed it.</summary>
    public partial class BattleTeamHeroSettings
    {
        public string heroId;
        public int column;
        public int row;
        /// <summary>
        /// False when column and row are only 0 placeholders rather than a chosen cell: after
        /// ClearPos, or for a hero newly added by the heroIds overload of UpdateBattleTeams.
        /// </summary>
        public bool hasValidPos;

        public BattleTeamHeroSettings(string heroId, int column, int row)
        {
            this.heroId = heroId;
            this.column = column;
            this.row = row;
            // This constructor always marks the position as valid; UpdateBattleTeams clears the
            // flag afterwards for heroes that have no place yet.
            this.hasValidPos = true;
        }

        /// <summary>
        /// Takes the team hero as the server sent it, including its own hasValidPos.
        /// </summary>
        public BattleTeamHeroSettings(BattleTeamHero hero)
        {
            heroId = hero.heroId;
            column = hero.column;
            row = hero.row;
            hasValidPos = hero.hasValidPos;
        }

        public void ClearPos()
        {
            column = 0;
            row = 0;
            hasValidPos = false;
        }
    }

    public class BattleTeamSettings
    {
        /// <summary>
        /// A team is found by type together with secondaryType. A null secondaryType is a different
        /// team from any string, including an empty one.
        /// </summary>
        public BattleTeamType type;
        public string secondaryType;
        public List<BattleTeamHeroSettings> heroes = new List<BattleTeamHeroSettings>();

        public BattleTeamHeroSettings Find(string heroId)
        {
            // Returns the first hero with this id, or null if there is none.
            return heroes.Find(h => h.heroId == heroId);
        }
    }

    public const char USER_HERO_SEPARATOR = ':';

    /// <summary>
    /// Holds only the last row for each id, while s_defList gets every row, so AllHeroDef can hold
    /// two definitions with the same id.
    /// </summary>
    private static Dictionary<string, HeroDef> s_defs = new Dictionary<string, HeroDef>();
    private static List<HeroDef> s_defList = new List<HeroDef>();
    private static Dictionary<string, HeroStatsDef> s_statsDefs = new Dictionary<string, HeroStatsDef>();
    private static Dictionary<int, HeroColorInfo> s_colorInfos = new Dictionary<int, HeroColorInfo>();
    /// <summary>
    /// Keyed first by promotionId, then by colour rank, so each promotion line has its own ranks.
    /// </summary>
    private static Dictionary<string, Dictionary<int, HeroColorRank>> s_colorRanks = new Dictionary<string, Dictionary<int, HeroColorRank>>();
    private static Dictionary<int, HeroAbilityLevelingDef> s_abilityLeveling = new Dictionary<int, HeroAbilityLevelingDef>();
    private static Dictionary<int, AbilityUnlockDef> s_abilityUnlocks = new Dictionary<int, AbilityUnlockDef>();
    private static Dictionary<int, HeroStarInfo> s_stars = new Dictionary<int, HeroStarInfo>();
    /// <summary>
    /// Read from the first tab of HeroXp only.
    /// </summary>
    private static HeroXpInfo s_xpInfo = new HeroXpInfo();

    public event Action<ICollection<Hero>> heroListChanged;
    public event Action<Hero, UIHeroSummonedInfo> getNewHero;
    public event Action<Hero, UIHeroEvolvedInfo> heroEvolved;
    public event Action<Hero, UIHeroPromotedInfo> heroPromoted;
    public event Action<Hero, UIHeroLevelUpInfo> heroLevelUp;
    public event Action<Hero, HeroIngredient> heroEquip;
    public event Action heroAbilityLevelUp;
    /// <summary>
    /// The arguments are the hero id, the stored hero before the update (null if it was not owned),
    /// and the new hero.
    /// </summary>
    public event Action<string, Hero, Hero> heroDataChanged;
    public event Action<Hero> heroPowerChanged;

    public BattleTeamType CurrentBattleTeamType;
    public string CurrentBattleTeamSecondaryType;

    private Player m_owner;
    /// <summary>
    /// Keyed by hero.info.id. AddHero and UpdateHero replace any entry with the same id.
    /// </summary>
    private Dictionary<string, Hero> m_heroes = new Dictionary<string, Hero>();
    private List<BattleTeamSettings> m_teams = new List<BattleTeamSettings>();

    public HeroMgr(Player owner)
    {
        m_owner = owner;
    }

    #region static data

    /// <summary>
    /// HeroStatsSetting is loaded first because HeroColorRank.Load walks HeroStatsEnum.inColorDef
    /// and GetHeroStats walks HeroStatsEnum.inHeros. Both lists depend on these settings, so moving
    /// this step later would load ranks and stats against the wrong flags.
    /// </summary>
    public static void Init()
    {
        Spreadsheet settings = new Spreadsheet("HeroStatsSetting");
        foreach (string tab in settings.Categories)
        {
            for (int row = 0; row < settings.GetNumRows(tab); row++)
            {
                HeroStatsEnum.LoadSetting(settings.GetValue(tab, "name", row, string.Empty),
                    settings.GetValue(tab, "type", row, string.Empty),
                    settings.GetValue(tab, "growth", row, string.Empty),
                    settings.GetInt(tab, "in_hero", row, 0) != 0,
                    settings.GetInt(tab, "in_color_def", row, 0) != 0,
                    settings.GetInt(tab, "serial", row, 0),
                    settings.GetInt(tab, "ui_force_percentage", row, 0) != 0,
                    settings.GetFloat(tab, "ui_force_scale", row, 1f));
            }
        }

        // Each table is cleared before it is read, so calling Init again does not keep rows that
        // have been removed from the sheets.
        s_defs.Clear();
        s_defList.Clear();
        Spreadsheet sheet = new Spreadsheet("HeroDef");
        foreach (string tab in sheet.Categories)
        {
            for (int row = 0; row < sheet.GetNumRows(tab); row++)
            {
                HeroDef def = new HeroDef();
                def.Load(sheet, tab, row);
                s_defs[def.id] = def;
                s_defList.Add(def);
            }
        }

        s_statsDefs.Clear();
        sheet = new Spreadsheet("HeroStats");
        foreach (string tab in sheet.Categories)
        {
            for (int row = 0; row < sheet.GetNumRows(tab); row++)
            {
                HeroStatsDef def = new HeroStatsDef();
                def.LoadFrom(sheet, tab, row);
                s_statsDefs[def.id] = def;
            }
        }

        s_colorInfos.Clear();
        sheet = new Spreadsheet("HeroColor");
        foreach (string tab in sheet.Categories)
        {
            for (int row = 0; row < sheet.GetNumRows(tab); row++)
            {
                HeroColorInfo info = new HeroColorInfo();
                info.Load(sheet, tab, row);
                s_colorInfos[info.colorRank] = info;
            }
        }

        s_colorRanks.Clear();
        sheet = new Spreadsheet("HeroColorRank");
        foreach (string tab in sheet.Categories)
        {
            for (int row = 0; row < sheet.GetNumRows(tab); row++)
            {
                HeroColorRank rank = new HeroColorRank();
                rank.Load(sheet, tab, row);
                // The inner table for a promotion line is created the first time one of its ranks
                // appears.
                if (!s_colorRanks.ContainsKey(rank.promotionId))
                {
                    s_colorRanks[rank.promotionId] = new Dictionary<int, HeroColorRank>();
                }
                s_colorRanks[rank.promotionId][rank.colorRank] = rank;
            }
        }

        s_abilityLeveling.Clear();
        sheet = new Spreadsheet("HeroAbilityLeveling");
        foreach (string tab in sheet.Categories)
        {
            for (int row = 0; row < sheet.GetNumRows(tab); row++)
            {
                HeroAbilityLevelingDef def = new HeroAbilityLevelingDef();
                def.Load(sheet, tab, row);
                s_abilityLeveling[def.level] = def;
            }
        }

        s_abilityUnlocks.Clear();
        sheet = new Spreadsheet("HeroAbilityUnlock");
        foreach (string tab in sheet.Categories)
        {
            for (int row = 0; row < sheet.GetNumRows(tab); row++)
            {
                AbilityUnlockDef def = new AbilityUnlockDef();
                def.slot = sheet.GetInt(tab, "slot", row, 0);
                def.color = sheet.GetInt(tab, "color_rank", row, 0);
                // Keyed by slot; a later row for the same slot replaces the earlier one.
                s_abilityUnlocks[def.slot] = def;
            }
        }

        s_stars.Clear();
        sheet = new Spreadsheet("HeroStar");
        foreach (string tab in sheet.Categories)
        {
            for (int row = 0; row < sheet.GetNumRows(tab); row++)
            {
                HeroStarInfo star = new HeroStarInfo();
                star.star = sheet.GetInt(tab, "star", row, 0);
                star.unlockCost = sheet.GetInt(tab, "unlock_cost", row, 0);
                star.cost = sheet.GetInt(tab, "cost", row, 0);
                // A missing growth_modifier reads as 1, which leaves level growth unscaled.
                star.growthModifier = sheet.GetFloat(tab, "growth_modifier", row, 1f);
                s_stars[star.star] = star;
            }
        }

        // Replaced rather than cleared. The loop stops after the first tab, and a sheet with no
        // tabs leaves an empty HeroXpInfo.
        s_xpInfo = new HeroXpInfo();
        sheet = new Spreadsheet("HeroXp");
        foreach (string tab in sheet.Categories)
        {
            s_xpInfo.LoadFrom(sheet, tab);
            break;
        }
    }

    public static ICollection<HeroDef> AllHeroDef
    {
        get { return s_defList; }
    }

    public static HeroDef GetDef(string id)
    {
        HeroDef def;
        // A null id returns null here instead of reaching TryGetValue, which would throw on a null
        // key.
        return id != null && s_defs.TryGetValue(id, out def) ? def : null;
    }

    public static HeroStatsDef GetStatsDef(string id)
    {
        HeroStatsDef def;
        return id != null && s_statsDefs.TryGetValue(id, out def) ? def : null;
    }

    public static HeroColorInfo GetHeroColorInfo(int colorRank)
    {
        HeroColorInfo info;
        return s_colorInfos.TryGetValue(colorRank, out info) ? info : null;
    }

    public static HeroColorRank GetColorRank(string promotionId, int colorRank)
    {
        Dictionary<int, HeroColorRank> ranks;
        HeroColorRank rank;
        if (promotionId != null && s_colorRanks.TryGetValue(promotionId, out ranks) && ranks.TryGetValue(colorRank, out rank))
        {
            return rank;
        }
        return null;
    }

    public static HeroColorRank GetHeroColorRank(Hero hero)
    {
        HeroDef def = hero.Def;
        // Null when the hero's definition is unknown or its promotion line has no such rank.
        return def != null ? GetColorRank(def.heroColorPromotionID, hero.info.colorRank) : null;
    }

    public static HeroAbilityLevelingDef GetAbilityLeveling(int level)
    {
        HeroAbilityLevelingDef def;
        return s_abilityLeveling.TryGetValue(level, out def) ? def : null;
    }

    public static AbilityUnlockDef GetAbilityUnlockDef(int slot)
    {
        AbilityUnlockDef def;
        return s_abilityUnlocks.TryGetValue(slot, out def) ? def : null;
    }

    /// <summary>How many ability slots (besides slot 0) a hero of this colour rank has unlocked.</summary>
    public static int GetUnlockAbilityCount(int colorRank)
    {
        // Slot 0 and any negative slot are skipped. For example, with slot 1 at colour 2, slot 2
        // at colour 3 and slot 3 at colour 5, colorRank 3 counts 2.
        int count = 0;
        foreach (AbilityUnlockDef def in s_abilityUnlocks.Values)
        {
            if (def.slot > 0 && def.color <= colorRank)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>Shards needed to raise a hero to this star.</summary>
    public static int GetStarNeed(int star)
    {
        HeroStarInfo info;
        // A star missing from the table costs 0.
        return s_stars.TryGetValue(star, out info) ? info.cost : 0;
    }

    /// <summary>Shards needed to summon a hero at this star.</summary>
    public static int GetStarUnlockNeed(int star)
    {
        HeroStarInfo info;
        return s_stars.TryGetValue(star, out info) ? info.unlockCost : 0;
    }

    public static int GetTotalXpFromLevel(int level)
    {
        return s_xpInfo.GetTotalXpFromLevel(level);
    }

    public static int GetLevelXpToNext(int level)
    {
        return s_xpInfo.GetXpToNext(level);
    }

    public static bool IsHeroLevelToNextExist(int level)
    {
        return s_xpInfo.IsXpToNextExist(level);
    }

    /// <summary>The highest level whose total experience the hero has reached, at least 1.</summary>
    public static int GetLevelFromTotalXp(int totalXp)
    {
        // Level rises while the table has a next level and that level's total experience is
        // reached. With totals of 100 for level 2 and 250 for level 3, 250 gives 3 and 249 gives
        // 2. A negative total gives 1, and the loop stops at the last level in the table.
        int level = 1;
        while (s_xpInfo.IsXpToNextExist(level) && s_xpInfo.GetTotalXpFromLevel(level + 1) <= totalXp)
        {
            level++;
        }
        return level;
    }

    public static string GetDefIdFromHeroId(string heroId)
    {
        if (heroId == null)
        {
            return null;
        }
        // LastIndexOf splits at the final separator, so "12:abc" gives "abc" and an id without a
        // separator is returned whole.
        int index = heroId.LastIndexOf(USER_HERO_SEPARATOR);
        return index < 0 ? heroId : heroId.Substring(index + 1);
    }

    /// <summary>Empty for the player's own heroes.</summary>
    public static string GetUserIdFromHeroId(string heroId)
    {
        if (heroId == null)
        {
            return string.Empty;
        }
        int index = heroId.LastIndexOf(USER_HERO_SEPARATOR);
        return index < 0 ? string.Empty : heroId.Substring(0, index);
    }

    /// <summary>
    /// The hero's stats: its base stats, plus each growth stat times (level - 1) scaled by its
    /// star's growth modifier, plus what its colour rank adds.
    /// </summary>
    public static HeroStatsState GetHeroStats(string heroId, int level, int colorRank, int star)
    {
        // An unknown hero, or one whose stats id is unknown, gets a new empty HeroStatsState.
        HeroDef def = GetDef(GetDefIdFromHeroId(heroId));
        HeroStatsDef statsDef = def != null ? GetStatsDef(def.heroStatID) : null;
        if (statsDef == null)
        {
            return new HeroStatsState();
        }
        HeroStatsState stats = new HeroStatsState(statsDef.stats);
        HeroStarInfo starInfo;
        // A star missing from the table leaves growth unscaled (modifier 1).
        float growthModifier = s_stars.TryGetValue(star, out starInfo) ? starInfo.growthModifier : 1f;
        // Level 1, or anything below it, adds no growth.
        int levels = Mathf.Max(level - 1, 0);
        foreach (HeroStatsEnum flag in HeroStatsEnum.inHeros)
        {
            if (!flag.IsUseGrowth())
            {
                continue;
            }
            // Example: growth 3, star modifier 1.1 and level 5 give 3 × 1.1 × 4 = 13.2. An INT
            // stat gains 13 after rounding, and a FLOAT stat gains 13.2. The whole product is
            // rounded once, so fractions are not lost level by level.
            HeroStatsEnum growth = flag.GrowthKey();
            if (flag.ValueType() == "INT")
            {
                float grown = stats.GetForceFloat(growth) * growthModifier * levels;
                stats.Set(flag, stats.GetInt(flag) + Mathf.RoundToInt(grown));
            }
            else
            {
                stats.Set(flag, stats.GetFloat(flag) + stats.GetForceFloat(growth) * growthModifier * levels);
            }
        }
        HeroColorRank rank = GetColorRank(def.heroColorPromotionID, colorRank);
        if (rank != null)
        {
            // The colour-rank bonus is added after growth, so the star modifier and level never
            // scale it.
            stats.Add(rank.stats);
        }
        return stats;
    }

    public static int EvaluateHeroPower(MemHero hero)
    {
        HeroDef def = GetDef(GetDefIdFromHeroId(hero.id));
        if (def == null)
        {
            return 0;
        }
        HeroStatsState stats = GetHeroStats(hero.id, hero.level, hero.colorRank, hero.star);
        // The display power is rounded to a whole number; an unknown definition returns 0 above.
        return Mathf.RoundToInt(new HeroDisplayStats(stats, def, 0, hero.abilityLevels).TotalPower);
    }

    /// <summary>A new hero of this definition at level 1, its first colour rank and its default star.</summary>
    public static MemHero GetSummonedHeroInfo(string defId, HeroState state)
    {
        MemHero info = new MemHero();
        // The id is the definition id itself, so GetDefIdFromHeroId returns it unchanged.
        info.id = defId;
        info.level = 1;
        info.colorRank = 1;
        HeroDef def = GetDef(defId);
        info.star = def != null ? def.defaultStarRating : 1;
        info.exp = 0;
        info.state = state;
        // Slot 0 always starts at level 1. Slot n gets 1 if at least n slots are unlocked at rank
        // 1, and -1 otherwise. For example, one unlocked slot gives [1, 1, -1, -1].
        info.abilityLevels.Add(1);
        for (int slot = 1; slot < HeroDef.HERO_ABILITY_SLOT_NUMBER; slot++)
        {
            info.abilityLevels.Add(GetUnlockAbilityCount(info.colorRank) >= slot ? 1 : -1);
        }
        return info;
    }

    #endregion

    #region the player's heroes

    /// <summary>
    /// A live view: it reflects later adds and replacements.
    /// </summary>
    public ICollection<Hero> AllHeroes
    {
        get { return m_heroes.Values; }
    }

    /// <summary>The heroes the player has summoned and may take into battle.</summary>
    public IList<Hero> ReadyHeroes
    {
        get
        {
            // A new list is built on each read, so changing it does not touch m_heroes.
            List<Hero> heroes = new List<Hero>();
            foreach (Hero hero in m_heroes.Values)
            {
                if (hero.info.state == HeroState.HERO_STATE_READY)
                {
                    heroes.Add(hero);
                }
            }
            return heroes;
        }
    }

    /// <summary>
    /// mustExist gives a hero the player doesn't own as a stand-in, not yet summoned (state NONE,
    /// level 1, its default star), so a screen can show any hero; else such a hero is null.
    /// </summary>
    public Hero GetHero(string id, bool mustExist = false)
    {
        Hero hero;
        if (id != null && m_heroes.TryGetValue(id, out hero))
        {
            return hero;
        }
        if (mustExist)
        {
            return new Hero(GetSummonedHeroInfo(id, HeroState.HERO_STATE_NONE));
        }
        return null;
    }

    public bool IsHeroSummoned(string id)
    {
        return id != null && m_heroes.ContainsKey(id);
    }

    public void ClearAllHeros()
    {
        m_heroes.Clear();
    }

    /// <summary>newHero announces the hero as just summoned (getNewHero) and the list as changed.</summary>
    public void AddHero(Hero hero, bool newHero = true)
    {
        // Replaces any hero with the same id. With newHero false, no event is raised.
        m_heroes[hero.info.id] = hero;
        if (newHero)
        {
            DirtyNewHero(hero);
            if (heroListChanged != null)
            {
                heroListChanged(m_heroes.Values);
            }
        }
    }

    public void DirtyNewHero(Hero hero)
    {
        // With no listener, the summary is not built at all.
        if (getNewHero == null)
        {
            return;
        }
        UIHeroSummonedInfo info = new UIHeroSummonedInfo();
        HeroDef def = hero.Def;
        info.id = hero.info.id;
        info.quality = hero.info.colorRank;
        info.star = hero.info.star;
        if (def != null)
        {
            info.name = def.DisplayName;
            info.unitType = def.type;
            // The model is chosen by the hero's current star through HeroDef.GetModel(long).
            info.model = def.GetModel(hero.info.star);
        }
        getNewHero(hero, info);
    }

    /// <summary>
    /// Replaces the stored hero with newHero and tells what changed: data always, and a level up,
    /// promotion, star rise, equipped item (args[0] a HeroIngredient) or ability level when the
    /// new data shows one.
    /// </summary>
    public void UpdateHero(Hero newHero, string reason, params object[] args)
    {
        // Looked up before the replacement so the old data can be compared. If the caller passes
        // the very object already stored, old and new are the same and no change events beyond
        // heroDataChanged fire.
        Hero oldHero = GetHero(newHero.info.id);
        m_heroes[newHero.info.id] = newHero;
        if (heroDataChanged != null)
        {
            heroDataChanged(newHero.info.id, oldHero, newHero);
        }
        // A hero not owned before raises only heroDataChanged, with a null old hero.
        if (oldHero == null)
        {
            return;
        }
        MemHero before = oldHero.info;
        MemHero after = newHero.info;
        string name = newHero.Def != null ? newHero.Def.DisplayName : string.Empty;
        // Each check is independent, so one update can raise several events, in this order: level,
        // promotion, star, equip, ability.
        if (after.level > before.level && heroLevelUp != null)
        {
            UIHeroLevelUpInfo info = new UIHeroLevelUpInfo();
            info.id = after.id;
            info.name = name;
            info.levelOld = before.level;
            info.levelNew = after.level;
            heroLevelUp(newHero, info);
        }
        if (after.colorRank > before.colorRank && heroPromoted != null)
        {
            UIHeroPromotedInfo info = new UIHeroPromotedInfo();
            info.id = after.id;
            info.name = name;
            info.colorRankOld = before.colorRank;
            info.colorRankNew = after.colorRank;
            heroPromoted(newHero, info);
        }
        if (after.star > before.star && heroEvolved != null)
        {
            UIHeroEvolvedInfo info = new UIHeroEvolvedInfo();
            info.id = after.id;
            info.name = name;
            info.starOld = before.star;
            info.starNew = after.star;
            // The old power is the stored server value, while the new one is evaluated locally by
            // EvaluateHeroPower.
            info.powerOld = before.power;
            info.powerNew = EvaluateHeroPower(after);
            heroEvolved(newHero, info);
        }
        if (args != null && args.Length > 0 && args[0] is HeroIngredient && heroEquip != null)
        {
            heroEquip(newHero, (HeroIngredient)args[0]);
        }
        // Any difference in count or in any entry, including a slot going from -1 to 1, counts as
        // an ability change.
        if (!SameLevels(before.abilityLevels, after.abilityLevels) && heroAbilityLevelUp != null)
        {
            heroAbilityLevelUp();
        }
    }

    private static bool SameLevels(List<int> a, List<int> b)
    {
        if (a.Count != b.Count)
        {
            return false;
        }
        for (int i = 0; i < a.Count; i++)
        {
            if (a[i] != b[i])
            {
                return false;
            }
        }
        return true;
    }

    public void UpdateHeroPower(List<HeroPowerInfo> infos)
    {
        foreach (HeroPowerInfo power in infos)
        {
            // Ids the player does not own are skipped. Power is changed in place on the stored
            // hero, so heroDataChanged is not raised.
            Hero hero = GetHero(power.id);
            if (hero == null)
            {
                continue;
            }
            hero.info.power = power.power;
            if (heroPowerChanged != null)
            {
                heroPowerChanged(hero);
            }
        }
    }

    #endregion

    #region battle teams

    public void ClearAllTeams()
    {
        m_teams.Clear();
    }

    public BattleTeamSettings GetTeamSettings(BattleTeamType type, string secondaryType = null)
    {
        // A linear search that returns the first match or null.
        return m_teams.Find(t => t.type == type && t.secondaryType == secondaryType);
    }

    private BattleTeamSettings GetOrAddTeamSettings(BattleTeamType type, string secondaryType)
    {
        BattleTeamSettings team = GetTeamSettings(type, secondaryType);
        if (team == null)
        {
            team = new BattleTeamSettings();
            team.type = type;
            team.secondaryType = secondaryType;
            m_teams.Add(team);
        }
        return team;
    }

    /// <summary>The hero ids of a team in order; empty when the player has no such team.</summary>
    public List<string> GetTeam(BattleTeamType type, string secondaryType = null)
    {
        List<string> ids = new List<string>();
        BattleTeamSettings team = GetTeamSettings(type, secondaryType);
        if (team != null)
        {
            foreach (BattleTeamHeroSettings hero in team.heroes)
            {
                ids.Add(hero.heroId);
            }
        }
        return ids;
    }

    /// <summary>A team as the server keeps it.</summary>
    public void UpdateBattleTeams(BattleTeamType type, List<BattleTeamHero> heroes, string secondaryType)
    {
        // Replaces the local team with the server's list; nothing is sent back.
        BattleTeamSettings team = GetOrAddTeamSettings(type, secondaryType);
        team.heroes.Clear();
        foreach (BattleTeamHero hero in heroes)
        {
            team.heroes.Add(new BattleTeamHeroSettings(hero));
        }
    }

    /// <summary>
    /// A team the player edited: heroes already in it keep their places, new ones have none.
    /// save sends the team to the server.
    /// </summary>
    public void UpdateBattleTeams(BattleTeamType type, List<string> heroIds, bool save = true, string secondaryType = null)
    {
        BattleTeamSettings team = GetOrAddTeamSettings(type, secondaryType);
        List<BattleTeamHeroSettings> heroes = new List<BattleTeamHeroSettings>();
        foreach (string id in heroIds)
        {
            BattleTeamHeroSettings hero = team.Find(id);
            if (hero == null)
            {
                // A newcomer gets 0, 0 with no valid position until UpdateTeamDeploySettings
                // places it.
                hero = new BattleTeamHeroSettings(id, 0, 0);
                hero.hasValidPos = false;
            }
            heroes.Add(hero);
        }
        team.heroes = heroes;
        if (save)
        {
            SendTeam(team);
        }
    }

    public void SaveTeamDeploySettings(BattleTeamType type, string secondaryType = null)
    {
        // With no such team, nothing is sent.
        BattleTeamSettings team = GetTeamSettings(type, secondaryType);
        if (team != null)
        {
            SendTeam(team);
        }
    }

    private static void SendTeam(BattleTeamSettings team)
    {
        MsgSaveBattleTeamReq req = new MsgSaveBattleTeamReq();
        req.type = team.type;
        // A null secondaryType is not copied, so the request keeps its own default for that field.
        if (team.secondaryType != null)
        {
            req.secondaryType = team.secondaryType;
        }
        foreach (BattleTeamHeroSettings hero in team.heroes)
        {
            BattleTeamHero item = new BattleTeamHero();
            item.heroId = hero.heroId;
            item.column = hero.column;
            item.row = hero.row;
            item.hasValidPos = hero.hasValidPos;
            req.heroes.Add(item);
        }
        MessageBody body = new MessageBody();
        body.saveBattleTeamReq = req;
        // Each call sends the whole team: every hero with its column, row and hasValidPos.
        PreCalcClient.RequestServer(MessageId.MSG_SAVE_BATTLE_TEAM_REQ, body);
    }

    #endregion
}
