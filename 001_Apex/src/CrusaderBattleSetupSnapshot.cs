/*
 * Builds the pre-battle preview for one chosen crusade level from the crusade state held by
 * CrusaderMgr. GetBattleSetupInfo first checks the state and the round definition, then uses
 * GetArmyHeros to turn that level's hero list into display entries with a summed power, and takes
 * loot from the round's loot table. Every choice compares the chosen level with state.level: a
 * higher level has not been reached, a lower one is passed, and an equal one is in progress.
 * EnterEdit checks for rune warnings before opening the edit-team screen, and Back leaves the
 * detail view.
 */
using System.Collections.Generic;
using UnityEngine;
using net.velmevel.proto;


public class CrusaderBattleSetupSnapshot : IBattleTocSetupInfoProvider
{
    /// <summary>
    /// One-based level number, read as allLevels[levelSelected - 1], so 1 picks the first entry.
    /// </summary>
    private int levelSelected;

    public CrusaderBattleSetupSnapshot(int selectLevel)
    {
        levelSelected = selectLevel;
    }

    #region private

    /// <summary>
    /// Builds one display entry per hero of the chosen level and returns their summed power through
    /// armyPower; the hp shown depends on where the chosen level sits against state.level.
    /// </summary>
    private IList<UIBattlePlayerHeroInfo> GetArmyHeros(Crusader state, out int armyPower)
    {
        List<UIBattlePlayerHeroInfo> armyHeros = new List<UIBattlePlayerHeroInfo>();

        // Indexes the crusade's per-hero state by id; Dictionary.Add throws if levelState holds
        // the same id twice.
        Dictionary<string, CrusaderHero> dicHeroInfo = new Dictionary<string, CrusaderHero>();
        foreach (CrusaderHero info in state.levelState)
        {
            dicHeroInfo.Add(info.id, info);
        }
        // Example with state.level 3: choosing 4 shows every hero at full hp, choosing 2 shows
        // every hero dead, and choosing 3 reads each hero's saved state.
        bool shouldFullHp = levelSelected > state.level;
        bool isDefeated = levelSelected < state.level;
        armyPower = 0;
        // The range check guards only the power sum below.
        if (levelSelected > 0 && state.allLevels != null && state.allLevels.Count >= levelSelected)
        {
            var heros = state.allLevels[levelSelected - 1].levelHeros;
            if (heros != null)
            {
                foreach (var hero in heros)
                {
                    // Power is added for every hero in the list, including heroes later skipped
                    // for lacking a definition.
                    armyPower += HeroMgr.EvaluateHeroPower(hero);
                }
            }
        }

        foreach (MemHero roundHero in state.allLevels[levelSelected - 1].levelHeros)
        {
            HeroDef heroDef = HeroMgr.GetDef(roundHero.id);
            if (null == heroDef)
            {
                Debug.LogWarning("can not find hero id" + roundHero.id);
                continue;
            }
            UIBattlePlayerHeroInfo hero = new UIBattlePlayerHeroInfo();
            hero.id = heroDef.id;
            hero.colorRank = (ColorRank)roundHero.colorRank;
            hero.heroIcon = heroDef.portrait;
            hero.roleIcon = heroDef.RoleIcon;
            hero.heroModel = heroDef.GetModel((uint)roundHero.star);
            hero.torsoModel = heroDef.torsoModel;
            hero.level = roundHero.level;
            hero.starRating = roundHero.star;
            hero.unitType = heroDef.type;
            hero.heroProfession = heroDef.Profession;
            hero.preamble = heroDef.Preamble;
            // Common is the default; only the dead cases below change it.
            hero.status = HeroItemStatus.Common;
            if (shouldFullHp)
            {
                hero.hpRate = 1f;
            }
            else if (isDefeated)
            {
                hero.hpRate = 0f;
                hero.status = HeroItemStatus.Dead;
            }
            else
            {
                if (dicHeroInfo.ContainsKey(roundHero.id))
                {
                    CrusaderHero crusaderHero = dicHeroInfo[roundHero.id];
                    if (crusaderHero.defeat)
                    {
                        hero.hpRate = 0f;
                        hero.status = HeroItemStatus.Dead;
                    }
                    else
                    {
                        hero.hpRate = 0f;
                        Hero heroHp = new Hero(roundHero);
                        // hpRate is stored scaled so that 10000 means full: 5000 becomes 0.5.
                        hero.hpRate = (float)crusaderHero.hpRate / 10000f;
                    }
                }
                else
                {
                    // A hero with no saved state shows 0 hp but keeps the Common status, unlike a
                    // defeated hero.
                    hero.hpRate = 0f;
                }
            }

            armyHeros.Add(hero);
        }
        return armyHeros;
    }

    public UIBattlePveHeroInfo GetTocEnemyTipsInfo(string heroId)
    {
        // Starts from the defaults for the id, which are returned as they are when there is no
        // state or no hero in the level matches.
        var ret = SnapshotUtility.CreateHeroTipsInfo(heroId);
        var state = CrusaderMgr.Instance.State;
        if (state == null)
        {
            Debug.LogWarning("Cruaders state is empty when get toc enemy tips info.");
            return ret;
        }
        // The first hero with a matching id fills in the level, rank, stars and ability level.
        foreach (var member in state.allLevels[levelSelected-1].levelHeros)
        {
            if (member.id == heroId)
            {
                ret.level = member.level;
                ret.colorRank = (ColorRank)member.colorRank;
                ret.starRating = member.star;
                ret.ability.abilityLevel = member.abilityLevels[1];
                break;
            }
        }
        return ret;
    }

    #endregion

    /// <summary>
    /// Get battle set up view model
    /// </summary>
    public UIBattleSetupPreviewInfo GetBattleSetupInfo()
    {
        Crusader state = CrusaderMgr.Instance.State;
        if (state == null)
        {
            Debug.LogWarning("Cruaders state is empty when get toc enemy tips info.");
            return null;
        }
        // The round definition depends on both the chosen level and the local player's level.
        var roundDef = CrusaderMgr.GetRoundDef(levelSelected, PlayerMgr.Instance.GetLocalPlayer().level);
        if (roundDef == null)
        {
            Debug.LogWarning("Crusader round def is null when battle gete battle setup info");
            return null;
        }

        UIBattleSetupPreviewInfo setupInfo = new UIBattleSetupPreviewInfo();
        // Fills the hero list and armyPower in one call through the out parameter.
        setupInfo.armyHeros = GetArmyHeros(state, out setupInfo.armyPower);
        setupInfo.loots = SnapshotUtility.GetCombatRewardsFromLoots(roundDef.lootTable);
        setupInfo.needLoc = false;
        // The localized level label is formatted with the crusade tier.
        setupInfo.battleTitle = string.Format(UIUtility.GetLocal(string.Format("@Crusader_Level_UILabel", levelSelected), false),
                                              state.tier);
        return setupInfo;
    }

    public bool Back()
    {
        CrusaderVisualMgr.Instance.ExitDetail();
        GameUI.SwitchScreen(Constants.PrevScreetnName, true, null, "toc");
        return true;
    }

    /// <summary>
    /// Team editing is allowed only on the level currently in progress.
    /// </summary>
    public bool editTeamClickable
    {
        get
        {
            Crusader state = CrusaderMgr.Instance.State;
            if (state == null)
            {
                return false;
            }
            return levelSelected == state.level;
        }
    }

    /// <summary>
    /// Passed levels get the pass label; the current level and later ones get the replay label.
    /// </summary>
    public string edtiTocClickContent
    {
        get
        {
            Crusader state = CrusaderMgr.Instance.State;
            if (state == null)
            {
                return string.Empty;
            }
            if (levelSelected < state.level)
            {
                return "@Crusader_Pass_UILabel";
            }
            else
            {
                return  "@Replay_Today_UILabel";
            }
        }
    }

    /// <summary>
    /// Returns false when there is no state or when the rune warning stops the flow; a passed level
    /// returns true without opening any screen.
    /// </summary>
    public bool EnterEdit()
    {
        Crusader state = CrusaderMgr.Instance.State;
        if (state == null)
        {
            return false;
        }
        if (levelSelected < state.level)
        {
            Debug.Log("Crusader is already complete.");
            return true;
        }
        // ForwardHandler is also passed to the warning call; this method calls it itself only when
        // the call returns true.
        if (!CampaignMgr.RuneFullWarning(true, ForwardHandler))
        {
            //There are warnings
            return false;
        }

        ForwardHandler();
        return true;
    }

    /// <summary>
    /// A new edit-team snapshot is created each time the screen opens.
    /// </summary>
    void ForwardHandler()
    {
        GameUI.SwitchScreen(Constants.TocEditTeamScreen, false, new CrusaderEditTeamSnapshot(), "toc");
    }
}
