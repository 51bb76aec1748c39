using System;
using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// The model of the hero council: the heroes a player owns and those still locked, with the
/// hero stones gathered towards summoning each. Summoning spends the stones and asks the server.
/// </summary>
public class PlayerCouncilSnapshot : ICouncilInfoProvider
{
    public event Action<UIHeroSummonedInfo> onHeroSummoned = delegate (UIHeroSummonedInfo info) { };
    public event Action onForceUpdate = delegate () { };

    private Player m_player;
    private List<UIHeroCouncilInfo> m_heroesToSummon = new List<UIHeroCouncilInfo>();

    public PlayerCouncilSnapshot(Player player)
    {
        m_player = player;
        m_player.HeroMgr.getNewHero += HandleNewHero;
        m_player.HeroMgr.heroListChanged += HandleHeroListChanged;
    }

    private void HandleNewHero(Hero hero, UIHeroSummonedInfo info)
    {
        onHeroSummoned(info);
    }

    private void HandleHeroListChanged(ICollection<Hero> heroes)
    {
        onForceUpdate();
    }

    /// <summary>A hero the local player has not summoned yet (unowned, or kept as a statue or inactive), with the stones gathered for it; null for another owned or an unknown hero.</summary>
    public static UIHeroCouncilInfo GetLockHeroInfo(string defId)
    {
        return GetLockHeroInfo(PlayerMgr.Instance.GetLocalPlayer(), defId);
    }

    private static UIHeroCouncilInfoLocked GetLockHeroInfo(Player player, string defId)
    {
        HeroDef def = HeroMgr.GetDef(defId);
        Hero owned = player.HeroMgr.GetHero(defId);
        if (def == null || owned != null && owned.info.state != HeroState.HERO_STATE_STATUE && owned.info.state != HeroState.HERO_STATE_INACTIVE)
        {
            return null;
        }
        UIHeroCouncilInfoLocked info = new UIHeroCouncilInfoLocked();
        info.id = def.id;
        info.name = def.DisplayName;
        info.preamble = def.Preamble;
        info.level = 1;
        info.starRating = def.defaultStarRating;
        info.colorRank = 1;
        info.unitType = def.type;
        info.icon = def.portrait;
        PropertyItem stones = player.GetItem(ItemMgr.GetHeroStoneId(def.id));
        info.stoneCurrent = stones != null ? stones.number : 0;
        info.stoneRequired = HeroMgr.GetStarUnlockNeed(def.defaultStarRating);
        // A statue needs no stones.
        info.CanBeSummoned = owned != null && owned.info.state == HeroState.HERO_STATE_STATUE || info.stoneCurrent >= info.stoneRequired;
        return info;
    }

    /// <summary>The list the screen shows; the screen clears and refills it.</summary>
    public ICollection<UIHeroCouncilInfo> heroesToSummon
    {
        get { return m_heroesToSummon; }
    }

    public ICollection<UIHeroCouncilInfoUnlocked> GetUnlockedHeroes()
    {
        List<UIHeroCouncilInfoUnlocked> list = new List<UIHeroCouncilInfoUnlocked>();
        foreach (Hero hero in m_player.HeroMgr.ReadyHeroes)
        {
            HeroDef def = hero.Def;
            UIHeroCouncilInfoUnlocked info = new UIHeroCouncilInfoUnlocked();
            info.id = hero.info.id;
            info.level = hero.info.level;
            info.starRating = hero.info.star;
            info.colorRank = hero.info.colorRank;
            if (def != null)
            {
                info.name = def.DisplayName;
                info.preamble = def.Preamble;
                info.unitType = def.type;
                info.icon = def.portrait;
            }
            info.expCurrent = hero.info.exp - HeroMgr.GetTotalXpFromLevel(hero.info.level);
            info.expMax = HeroMgr.GetLevelXpToNext(hero.info.level);
            info.equipments = PlayerSnapshot.GetEquipSlots(hero);
            list.Add(info);
        }
        return list;
    }

    public ICollection<UIHeroCouncilInfoLocked> GetLockedHeroes()
    {
        List<UIHeroCouncilInfoLocked> list = new List<UIHeroCouncilInfoLocked>();
        foreach (HeroDef def in HeroMgr.AllHeroDef)
        {
            UIHeroCouncilInfoLocked info = GetLockHeroInfo(m_player, def.id);
            if (info != null)
            {
                list.Add(info);
            }
        }
        return list;
    }

    /// <summary>
    /// Spends the stones a locked hero needs and asks the server to summon it; a hero the server
    /// keeps as a statue or inactive is only switched to summoned, as PlayerSnapshot.SummonHero does.
    /// </summary>
    public void SummonHero(string id)
    {
        UIHeroCouncilInfoLocked info = GetLockHeroInfo(m_player, id);
        if (info == null || !info.CanBeSummoned)
        {
            return;
        }
        Hero owned = m_player.HeroMgr.GetHero(id);
        if (owned != null)
        {
            owned.info.state = HeroState.HERO_STATE_READY;
            m_player.HeroMgr.DirtyNewHero(owned);
            HeroMessage.SendSummonHeroReq(id, true);
            return;
        }
        MemHero summoned = HeroMgr.GetSummonedHeroInfo(id, HeroState.HERO_STATE_READY);
        m_player.ModItem(ItemMgr.GetHeroStoneId(id), -info.stoneRequired);
        m_player.HeroMgr.AddHero(new Hero(summoned), true);
        HeroMessage.SendSummonHeroReq(id, false);
    }

    public void OpenInventory()
    {
        ClientContext.Instance.SwitchIn(ContextNodeType.ItemManage, "Snapshot", ItemsSnapshot.Instance);
    }

    public void TurnBack()
    {
        m_player.HeroMgr.getNewHero -= HandleNewHero;
        m_player.HeroMgr.heroListChanged -= HandleHeroListChanged;
        ClientContext.Instance.SwitchOut();
    }
}
