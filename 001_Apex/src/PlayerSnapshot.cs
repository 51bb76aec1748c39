/*
 * Turns a Player's hero, item and resource state into UI info objects for the hero screens, and
 * passes player and HeroMgr events on as this snapshot's own events. The current hero is chosen by
 * m_heroRosters, a list of hero ids sorted by RefreshHeroLists or given through SetHeroes,
 * together with the index m_currIndex; outputMemory, the hero actions and GetCurrentSelectedHero
 * all read it. EvolveHero, PromoteHero, SummonHero and UpgradeAbility change local state through
 * HeroMgr first and then send a request through HeroMessage. The static focus_hero set by
 * PreFocusHero overrides the index once, on the next outputMemory call. The static Focus_Hero
 * event carries FocusHero calls to the snapshots that subscribed in their constructors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static GameCore;

public partial class PlayerSnapshot : ISnapshotState, IHeroInfoProvider, IPlayerInfoProvider
{
    /// <summary>
    /// 二级页签ID，A类，因为策划就是要所有的状态都走动画切换。
    /// </summary>
    public static List<string> states = new List<string>();
    /// <summary>
    /// 玩家信息A类
    /// </summary>
    private UIPlayerInfo _PlayerInfo = new UIPlayerInfo();
    /// <summary>
    /// 玩家对象引用
    /// </summary>
    private Player _player;
    /// <summary>
    /// 英雄管理器对象引用，用以交互逻辑
    /// </summary>
    private HeroMgr _heroMgr;
    /// <summary>
    /// 我们A类的当前英雄记录的index
    /// </summary>
    private int m_currIndex = 0;

    /// <summary>
    /// rune页面的记录点
    /// </summary>
    private RuneSnapshot m_runeSnapshot = null;
    /// <summary>
    /// 英雄栏快照
    /// </summary>
    List<string> m_heroRosters = null;

    /// <summary>
    /// 用来判断当前神殿是否要退回到列表
    /// </summary>
    public bool TurnToList;

    /// <summary>
    /// Tab index kept by the ForceToTab property; the property reads and writes it directly.
    /// </summary>
    int m_forceToTab = 0;

    /// <summary>
    /// Comparer that orders the entries in RefreshHeroLists, and so sets the order of m_heroRosters
    /// and which hero each m_currIndex value names; it is built with false as its one argument.
    /// </summary>
    UIHeroSelectInfoCompare m_compareInfo = new UIHeroSelectInfoCompare(false);

    #region static_Data
    /// <summary>
    /// Pending hero id set by PreFocusHero. The next outputMemory call shows that hero, moves
    /// m_currIndex onto it when it is in the roster, and then clears it, so it takes effect once.
    /// </summary>
    static string focus_hero = null;
    #endregion

    #region event
    //一级页签直接交出属性信息
    public PlayerSnapshot(Player instance, bool temp = true)
    {
        _player = instance;

        PlayerMgr.FillInfo(instance, _PlayerInfo);

        // With temp true, the default, _PlayerInfo is filled once and no player or HeroMgr events
        // are joined. _heroMgr then stays null and PlayerInfo is not refreshed by this snapshot.
        if (!temp)
        {
            _heroMgr = instance.HeroMgr;
            instance.OnPlayerDataChanged += OnPlayerInfoChanged;
            // Removing before adding only takes out a handler bound to this same instance;
            // handlers of other snapshots stay on the static PlayerMessage event.
            PlayerMessage.PlayerDataChanged -= OnPlayerInfoChanged;
            PlayerMessage.PlayerDataChanged += OnPlayerInfoChanged;
            _heroMgr.heroListChanged += this.OnHeroListChanged;
            _heroMgr.heroEvolved += this.OnHeroEvolvedFeedBack;
            _heroMgr.heroEquip += this.OnHeroEquipChanged;
            _heroMgr.heroPromoted += this.OnHeroPromoted;
            _heroMgr.heroLevelUp += this.OnHeroLevelUp;
            _heroMgr.heroAbilityLevelUp += this.OnHeroAbilityUpdate;
            _heroMgr.heroDataChanged += this.OnHeroInfoChanged;
            _heroMgr.heroPowerChanged += this.OnHeroPowerChanged;
        }

        // Each snapshot joins the static Focus_Hero event, temp or not, so a FocusHero call
        // reaches its onHeroFocus.
        Focus_Hero += this.UpdateGlobalFocus;
    }

    /// <summary>
    /// Runs once, before the type is first used. The empty delegate on Focus_Hero lets FocusHero
    /// invoke it with no null check even before any snapshot exists. states is replaced with a new
    /// empty list.
    /// </summary>
    static PlayerSnapshot() 
    {
        focus_hero = null;
        Focus_Hero = delegate { };

        PlayerSnapshot.states = new List<string>();
    }

    /// <summary>
    /// 更换当前选中英雄事件
    /// </summary>
    public event Action OnChangeSelectedHero = delegate { };

    /// <summary>
    /// 对外召唤英雄事件
    /// </summary>
    public event Action<UIHeroSummonedInfo> onHeroSummoned = delegate { };
    //战力变化事件
    public event Action<int> onHeroPowerUpdate = delegate { };

    /// <summary>
    /// 对外进化结果事件
    /// </summary>
    public event Action<UIHeroEvolvedInfo> onHeroEvolved = delegate { };

    /// <summary>
    /// 对外升阶结果事件
    /// </summary>
    public event Action<UIHeroPromotedInfo> onHeroPromoted = delegate { };

    /// <summary>
    /// 英雄装备更新事件
    /// </summary>
    public event Action<int> onHeroEquipChanged = delegate { };

    /// <summary>
    /// 英雄升级事件
    /// </summary>
    public event Action<UIHeroLevelUpInfo> onHeroLevelUp = delegate { };

    /// <summary>
    /// 英雄技能升级事件
    /// </summary>
    public event Action onHeroAbilityUpgraded = delegate { };

    /// <summary>
    /// 角色信息更新事件
    /// </summary>
    public event Action onPlayerInfoChanged = delegate { };

    /// <summary>
    /// 通知英雄经验事件
    /// </summary>
    public event Action onHeroExpChanged = delegate { };

    /// <summary>
    /// 焦点英雄变化事件
    /// </summary>
    public event Action<string> onHeroFocus = delegate { };
    //用来通知别的页签比如大厅异形头图头像等焦点位置
    static private event Action<string> Focus_Hero;

    #endregion

    #region ISanpshotState Members

    /// <summary>
    /// 二级页签Id字符串集合，历史遗留问题策划的设计除了问题
    /// </summary>
    public System.Collections.Generic.ICollection<string> States { get { return PlayerSnapshot.states; } }

    /// <summary>
    /// A HeroMgr data change for any hero is passed on as onHeroExpChanged; the id and both hero
    /// objects are ignored.
    /// </summary>
    private void OnHeroInfoChanged(string id, Hero oldHero, Hero newHero)
    {
        onHeroExpChanged();
    }

    private void OnHeroAbilityUpdate()
    {
        onHeroAbilityUpgraded();
    }

    private void OnHeroLevelUp(Hero h, UIHeroLevelUpInfo info)
    {
        onHeroLevelUp(info);
    }

    private void OnHeroPromoted(Hero h, UIHeroPromotedInfo info)
    {
        onHeroPromoted(info);
    }

    /// <summary>
    /// Forwards the changed slot number, then traces an analytics event with the hero id, the
    /// equipped item, the slot and the hero's colour rank.
    /// </summary>
    private void OnHeroEquipChanged(Hero h, net.velmevel.proto.HeroIngredient roster)
    {
        onHeroEquipChanged(roster.slot);
        BIEventHelper eventHelper = OBi.CreatBIEvent();
        eventHelper.AddValue(ConstStringTable.GetString(ConstIDs.HEROID), ConstStringTable.GetString(ConstIDs.MONEY_POTIONCURRENTHEROID), h.info.id);
        eventHelper.AddValue(ConstStringTable.GetString(ConstIDs.MAINBUTTON_EQUIPMENTID), ConstStringTable.GetString(ConstIDs.MONEY_POTIONSLOTID), roster.item);
        eventHelper.AddValue(ConstStringTable.GetString(ConstIDs.SLOT), ConstStringTable.GetString(ConstIDs.MONEY_POTIONSLOT), roster.slot.ToString());
        eventHelper.AddValue(ConstStringTable.GetString(ConstIDs.NORMALHEROQUALITY), ConstStringTable.GetString(ConstIDs.MONEY_POTIONCURRENTHEROLEVEL), h.info.colorRank.ToString());
        OBi.TraceEvent(ConstStringTable.GetString(ConstIDs.MONEY_POTIONUI_EVENT), eventHelper);
    }

    private void OnHeroEvolvedFeedBack(Hero hero, UIHeroEvolvedInfo result)
    {
        onHeroEvolved(result);
    }

    /// <summary>
    /// The roster is rebuilt from all hero definitions before the index is checked. An empty
    /// collection leaves m_currIndex as it was. Otherwise the index is clamped to heroes.Count:
    /// with 5 heroes and index 7, it becomes 4.
    /// </summary>
    private void OnHeroListChanged(ICollection<Hero> heroes)
    {
        RefreshHeroLists();
        if (heroes.Count < 1)
        {
            return;
        }

        if (m_currIndex >= heroes.Count)
        {
            m_currIndex = heroes.Count - 1;
        }
    }

    /// <summary>
    /// Only a change to the hero on display is passed on.
    /// </summary>
    private void OnHeroPowerChanged(Hero hero)
    {
        // GetCurrentSelectedHero returns null when the roster is missing or the index is out of
        // range, and then nothing is raised.
        Hero current = GetCurrentSelectedHero();
        if (current != null && current.info.id == hero.info.id)
        {
            onHeroPowerUpdate(hero.info.power);
        }
    }

    /// <summary>
    /// One entry for each hero definition that CollectHeros shows, sorted for display; the roster
    /// becomes their ids in that order.
    /// </summary>
    private IList<UIHeroSelectInfo> RefreshHeroLists()
    {
        // Definitions for which CollectHeros returns null are left out. That happens when the
        // definition is missing, when an owned hero is in HERO_STATE_NONE, or when a hero is not
        // owned and no stones are held. The roster can therefore be shorter than AllHeroDef, or
        // empty.
        List<UIHeroSelectInfo> heroInfos = new List<UIHeroSelectInfo>();
        foreach (HeroDef heroDef in HeroMgr.AllHeroDef)
        {
            UIHeroSelectInfo info = CollectHeros(heroDef.id);
            if (info != null)
            {
                heroInfos.Add(info);
            }
        }
        heroInfos.Sort(m_compareInfo);
        // m_heroRosters is replaced by a new list and m_currIndex is left unchanged, so after a
        // re-sort the same index can name a different hero.
        m_heroRosters = heroInfos.ConvertAll(info => info.id);
        return heroInfos;
    }

    private void OnPlayerInfoChanged(Player player)
    {
        // _PlayerInfo is refilled through PlayerMgr.FillInfo before onPlayerInfoChanged is raised,
        // so listeners read the updated values.
        PlayerMgr.FillInfo(player, this._PlayerInfo);

        this.onPlayerInfoChanged();
    }

    private void UpdateGlobalFocus(string id)
    {
        this.onHeroFocus(id);
    }
    #endregion
    #region IPlayerInfoProvider Members

    public UIPlayerInfo PlayerInfo { get { return this._PlayerInfo; } }

    /// <summary>
    /// Builds a new UIHeroInfo on every read through outputMemory, which can rebuild the roster and
    /// uses up a pending focus_hero. The result is null when the hero definition or hero info is
    /// missing.
    /// </summary>
    public UIHeroInfo CurrentHero { get { return this.outputMemory(); } }


	public int ForceToTab
	{
		get { return m_forceToTab; }
		set { m_forceToTab = value; }
	}
    /// <summary>
    /// 切换到某个英雄，如果switchScreen为true则从新打开，否则刷新
    /// </summary>
    /// <param name="id">英雄ID</param>
    /// <param name="switchScreen">是否从新打开界面（神殿列表状态）</param>
    public bool SwitchToHero(string id, bool switchScreen)
    {
        // Returns false with nothing changed when there is no roster or id is not in it. If an id
        // appears twice, the first match wins.
        if (this.m_heroRosters == null)
        {
            return false;
        }
        else
        {
            for (int i = 0; i < this.m_heroRosters.Count; ++i)
			{
				if (id == this.m_heroRosters[i])
				{
					this.m_currIndex = i;
                    // outputMemory runs here for its side effects. The returned info is not used,
                    // but a pending focus_hero is applied and cleared, and can move m_currIndex
                    // away from i.
                    var info = this.outputMemory();
                    if (switchScreen)
                    {
                        // The current context is switched out with the DESTROYSELF flag, then the
                        // hero temple select context is switched in with this snapshot as its
                        // data, so the screen is reopened rather than refreshed.
                        ClientContext.Instance.SwitchOutParam(
                            new object[] {
                                ConstStringTable.GetString(ConstIDs.DESTROYSELF),
                                true,
                            }
                        );
                        ClientContext.Instance.SwitchIn(ContextNodeType.HeroTempleSelect,
                            new object[] {
                                ConstStringTable.GetString(ConstIDs.CURRENT_INDEX),
                                this,
                                ConstStringTable.GetString(ConstIDs.FALLBACK_CONTEXT),
                                ConstStringTable.GetString(ConstIDs.UI_MAIN_UI_HTM_FRONT),
                            }
							);
                        TurnToList = false;
                    }
                    else
                    {
                        // Without a screen switch only OnChangeSelectedHero is raised; the new
                        // hero is then read through CurrentHero.
                        this.OnChangeSelectedHero();
                    }

                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// 返回到之前的一个页面，一般指返回至大厅
    /// </summary>
    /// <returns>此操作暂时无法失败</returns>
    public bool TurnBack()
    {
        // Clears TurnToList, switches out to the main UI fallback context and sets the tutorial
        // condition In_Manor. It returns true whatever the switch does.
        TurnToList = false;
        ClientContext.Instance.SwitchOutParam(
            new object[] { 
                ConstStringTable.GetString(ConstIDs.FALLBACK_CONTEXT), 
                ConstStringTable.GetString(ConstIDs.UI_MAIN_UI_RT), 
            }
        );
        TutorialMgr.Instance.SetEventCondition(TutorialEventCondition.In_Manor);
        return true;
    }

    /// <summary>
    /// 切换到被一列表英雄
    /// </summary>
    /// <returns>失败返回false，可能由于没有当前英雄</returns>
    public bool SwitchListView()
    {
        // TurnToList is set before the context switch. The current context is destroyed and the
        // hero temple list opens with the hero UI as its fallback; the method returns true in
        // every case.
        TurnToList = true;

        ClientContext.Instance.SwitchOutParam(
            new object[] {
                ConstStringTable.GetString(ConstIDs.DESTROYSELF),
                true,
            }
        );
        ClientContext.Instance.SwitchIn(ContextNodeType.HeroTemple,
            new object[] 
            {
                ConstStringTable.GetString(ConstIDs.FALLBACK_CONTEXT),
                ConstStringTable.GetString(ConstIDs.UI_HERO_RT),
            }
        );

        return true;
    }

    /// <summary>
    /// 建立一个英雄快照，当前英雄应该是第一个
    /// </summary>
    /// <param name="heroes">英雄列表</param>
    public void SetHeroes(List<string> heroes)
    {
        // A null list is logged and ignored, and the old roster is kept. Otherwise the caller's
        // list is stored by reference, not copied, and m_currIndex is kept. An index past the new
        // list's end makes the guarded hero actions return false or null until the index is moved.
        if (heroes == null)
        {
            Debug.LogError(ConstStringTable.GetString(ConstIDs.NO_ROSTERS));
            return;
        }
        else
        {
            this.m_heroRosters = heroes;
        }
    }
    #endregion

    #region User Interface
    /// <summary>
    /// Stones are counted before the definition is checked. Returns null when there is no
    /// definition, when an owned hero is in HERO_STATE_NONE, or when an unowned hero has no stones.
    /// Otherwise it fills an entry from the owned hero, or a level 1 preview for an unowned one.
    /// </summary>
    UIHeroSelectInfo CollectHeros(string id)
    {
        int stoneCurrent = 0;
        net.velmevel.proto.PropertyItem heroStone = _player.GetItem(ItemMgr.GetHeroStoneId(id));
        if (heroStone != null)
        {
            stoneCurrent = heroStone.number;
        }

        HeroDef heroDef = HeroMgr.GetDef(id);
        if (heroDef == null)
        {
            return null;
        }

        UIHeroSelectInfo produceInfos = null;

        Hero hero = _player.HeroMgr.GetHero(id);
        if (hero != null)
        {
            net.velmevel.proto.MemHero memHero = hero.info;
            if (memHero.state == net.velmevel.proto.HeroState.HERO_STATE_NONE)
            {
                // 不展示该英雄
                return null;
            }

            produceInfos = new UIHeroSelectInfo();
            produceInfos.id = memHero.id;
            produceInfos.icon = heroDef.portrait;
            produceInfos.colorRank = memHero.colorRank;
            produceInfos.level = memHero.level;
            produceInfos.starRating = memHero.star;
            produceInfos.heroState = memHero.state;
            produceInfos.stoneCurrent = stoneCurrent;
            // Summon flag by state: READY gives false and STATUE gives true. Any other state
            // compares stones with the unlock need for the definition's default star rating; for
            // example, 12 stones against a need of 10 gives true.
            var _starUnlockNeed = HeroMgr.GetStarUnlockNeed(heroDef.defaultStarRating);
            if (memHero.state == net.velmevel.proto.HeroState.HERO_STATE_READY)
            { 
                // 召唤，进化，升级提醒结束，取消提醒召唤条件
                produceInfos.CanBeSummoned = false;
            }
            else if (memHero.state == net.velmevel.proto.HeroState.HERO_STATE_STATUE)
            {
                produceInfos.CanBeSummoned = true;
            }
            else
            {
                produceInfos.CanBeSummoned = produceInfos.stoneCurrent >= _starUnlockNeed;
            }
            // The notice starts true only for READY heroes and is then checked slot by slot, from
            // 1 up to the HERO_MAX_EQUIPMENT setting. That setting reads as 0 when unset, and then
            // no slot is checked and the notice stays true.
            bool isNotice = false;
            if (produceInfos.heroState == net.velmevel.proto.HeroState.HERO_STATE_READY)
            {
                isNotice = true;
                HeroColorRank colorRank = hero.RankDef;
                for (int i = 1; i <= Configuration.GetInt(ConstStringTable.GetString(ConstIDs.HERO_MAX_EQUIPMENT), 0); ++i)
                {
                    string equipId = colorRank.Slots(i).item;
                    // A slot with no item in the colour rank definition clears the notice and ends
                    // the scan.
                    if (string.IsNullOrEmpty(equipId))
                    {
                        isNotice = false;
                        break;
                    }

                    var equip = InventoryInfoProvider.GetInventoryItemDetail(equipId);
                    // A slot whose item has no inventory detail, or that already holds an
                    // ingredient, leaves the notice as it is.
                    if (equip == null || memHero.ingredients.Find(_item => _item.slot == i) != null)
                    {
                        continue;
                    }

					// The notice is cleared by an item above the hero's level, or by an item with
					// no stock that cannot be crafted now. Items in stock or craftable keep it, so
					// the notice stays true only if no checked slot hits a clearing case.
					if (equip.level > hero.info.level)
					{
						isNotice = false;
						break;
					}

                    if (equip.quantity <= 0)
                    {
						if (equip.quantity <= 0 && equip.isCraftable)
						{
							if (equip.canCrafable)
							{
								isNotice = true;
								continue;
							}
							else
							{
								isNotice = false;
								break;
							}
						}
						else
						{
							isNotice = false;
							break;
						}
                    }
                }
            }

            produceInfos.notice = isNotice;
        }
        else
        {
            // An unowned hero appears only when at least one stone is held. It is shown at colour
            // rank 1, level 1 and the default star rating: as STATUE with summoning allowed once
            // stones reach the unlock need, else as NONE. For example, 4 stones against a need of
            // 10 gives NONE and no summon.
            if (stoneCurrent > 0)
            {
                var _starUnlockNeed = HeroMgr.GetStarUnlockNeed(heroDef.defaultStarRating);
                produceInfos = new UIHeroSelectInfo();
                produceInfos.id = id;
                produceInfos.icon = heroDef.portrait;
                produceInfos.colorRank = 1;
                produceInfos.level = 1;
                produceInfos.starRating = heroDef.defaultStarRating;
                produceInfos.stoneCurrent = stoneCurrent;
                if (produceInfos.stoneCurrent >= _starUnlockNeed)
                {
                    produceInfos.CanBeSummoned = true;
                    produceInfos.heroState = net.velmevel.proto.HeroState.HERO_STATE_STATUE;
                }
                else
                {
                    produceInfos.CanBeSummoned = false;
                    produceInfos.heroState = net.velmevel.proto.HeroState.HERO_STATE_NONE;
                }
                produceInfos.notice = false;
            }
        }

        return produceInfos;
    }

    /// <summary>
    /// 获取一个英雄的选择界面状态，此方法不验证是否已经召唤。还可用来预览没获得的英雄
    /// </summary>
    /// <param name="heroId">英雄ID</param>
    /// <returns>结果，如果是不能获得的会返回空，空的情况一般不会发生</returns>
	public UIHeroSelectInfo GetHeroSelectInfo(string heroId)
    {
        // Delegates to CollectHeros without touching the roster or the index.
        return CollectHeros(heroId);
    }

    /// <summary>
    /// 获取所有可获取的英雄选择界面状态，如果未合成则shard不为1
    /// </summary>
    /// <returns>集合为空如果当前没有英雄</returns>
	public System.Collections.Generic.IList<UIHeroSelectInfo> GetAllHeroInfo()
    {
        // Rebuilds and re-sorts the roster as a side effect, so m_currIndex can afterwards name a
        // different hero.
        return RefreshHeroLists();
    }

    public int AvailableAbilityPoint
    {
        // Read from the player on each access; MaxAbilityPoint gives the PlayerMgr limit for the
        // same resource.
        get { return _player.GetResource(net.velmevel.proto.ResourceType.ResAbilityCurrency); }
    }

    public int gemCurrency
    {
        get { return _player.gemCurrency; }
    }

    public int goldPoint
    {
        get { return _player.GetResource(net.velmevel.proto.ResourceType.ResGoldCurrency); }
    }

    public int MaxAbilityPoint
    {
        get { return PlayerMgr.Instance.GetResourceLimit(net.velmevel.proto.ResourceType.ResAbilityCurrency); }
    }
    #endregion

    #region MEMORY OUTPUT
    UIHeroInfo outputMemory()
    {
        // When the roster is missing or the index is past its end, the lists are rebuilt first,
        // which refills m_heroRosters.
        if (m_heroRosters == null || m_heroRosters.Count <= m_currIndex)
        {
            var heroInfos = this.GetAllHeroInfo();
        }

        //用来做其他页面（目前是大厅聊天界面）跳转到特定英雄页面
        string id = m_heroRosters[m_currIndex];

        // The focus id replaces the roster id even when it is not in the roster, and then
        // m_currIndex stays as it was. If the id occurs more than once, the last match sets the
        // index. Clearing focus_hero limits the jump to this one call.
        if (focus_hero != null)
        {
            id = focus_hero;
            for (int i = 0; i < m_heroRosters.Count; ++i)
            {
                if (m_heroRosters[i] == focus_hero)
                {
                    m_currIndex = i;
                }
            }

            focus_hero = null;
        }
        HeroDef heroDef = HeroMgr.GetDef(id);
        if (heroDef == null)
        {
            return null;
        }
        // The hero is fetched with the extra flag set to true, so a hero not yet owned comes as a
        // stand-in and hero.info is read right away.
        Hero hero = _player.HeroMgr.GetHero(id, true);
        // A null info returns null before any UI field is set.
        net.velmevel.proto.MemHero memHero = hero.info;
        if (memHero == null)
        {
            return null;
        }

        UIHeroInfo outputInfo = new UIHeroInfo();
        HeroColorRank colorRank = hero.RankDef;
        outputInfo.heroState = memHero.state;
        outputInfo.powerValue = hero.info.power;
        outputInfo.id = id;
        outputInfo.icon = heroDef.portrait;

        outputInfo.roleIcon = heroDef.RoleIcon;
        outputInfo.unitType = heroDef.type;
        outputInfo.model = heroDef.GetModel(memHero.star);

        outputInfo.preamble = heroDef.Preamble;
        outputInfo.story = heroDef.Story;

        outputInfo.profession = heroDef.Profession;

        outputInfo.description = heroDef.Description;

        outputInfo.quality = memHero.colorRank;
        outputInfo.qualityMax = 13;

        outputInfo.name = heroDef.DisplayName;



        outputInfo.levelCurrent = memHero.level;
        outputInfo.canSummon = false;

        // expCurrent is the experience gained within the current level: total exp minus the total
        // needed to reach this level. For example, 1500 total with 1200 needed for the level gives
        // 300.
        outputInfo.expCurrent = hero.info.exp - HeroMgr.GetTotalXpFromLevel(hero.info.level);

        // When no next level exists, expMax falls back to the xp-to-next value for level 98;
        // levelMax is set to 99 either way.
        if (HeroMgr.IsHeroLevelToNextExist(hero.info.level))
        {
            outputInfo.expMax = HeroMgr.GetLevelXpToNext(hero.info.level);
        }
        else
        {
            outputInfo.expMax = HeroMgr.GetLevelXpToNext(98);
        }

        outputInfo.levelMax = 99;

        int evloveCurrent = 0;
        // Evolution progress is the hero's stone count, held as an item under the stone id; no
        // item counts as 0.
        net.velmevel.proto.PropertyItem heroStone = _player.GetItem(ItemMgr.GetHeroStoneId(heroDef.id));
        if (heroStone != null)
        {
            evloveCurrent = heroStone.number;
        }

        outputInfo.evolveCurrent = evloveCurrent;
        // evolveMax first holds the stone need for the next star, and canEvolve is set from it.
        // For heroes not READY, evolveMax is then overwritten with the unlock need for the current
        // star, while canEvolve keeps its earlier value. canSummon becomes true for STATUE, or
        // when stones reach that unlock need.
        outputInfo.evolveMax = HeroMgr.GetStarNeed(memHero.star + 1);
        outputInfo.canEvolve = outputInfo.evolveCurrent >= outputInfo.evolveMax;

        if (memHero.state != net.velmevel.proto.HeroState.HERO_STATE_READY)
        {
            outputInfo.evolveMax = HeroMgr.GetStarUnlockNeed(memHero.star);
            if (memHero.state == net.velmevel.proto.HeroState.HERO_STATE_STATUE)
            {
                outputInfo.canSummon = true;
            }
            else
            {
                outputInfo.canSummon = outputInfo.evolveCurrent >= outputInfo.evolveMax;
            }
        }

        outputInfo.star = memHero.star;

        // 装备
        outputInfo.equipments = GetEquipSlots(hero);

        // 技能
        outputInfo.abilities = new List<UIHeroAbilityInfo>();
        // Ability slot 0 is skipped. Slots 1 to length minus one are built, and any slot for which
        // CreatAbilityInfo returns null is left out.
        for (int i = 1; i < heroDef.ability.Length; i++)
        {
            UIHeroAbilityInfo ability = SnapshotUtility.CreatAbilityInfo(hero, i);

            if (ability != null)
            {
                outputInfo.abilities.Add(ability);
            }
        }

        var currStats = hero.Stats;
        // nextStats is computed by HeroMgr from the hero's own id, level, colour rank and star,
        // and addupStats is hero.Stats minus nextStats. Each entry therefore shows the computed
        // value and the difference of the hero's stats from it.
        var nextStats = HeroMgr.GetHeroStats(hero.info.id, hero.info.level, hero.info.colorRank, hero.info.star);
        var addupStats = hero.Stats;    // 注意这里重新拿了hero的Stats，防止hero Stats被修改, 但此步结果和currStats是一样的
        addupStats.Remove(nextStats);       // 作差

        outputInfo.stats = new List<UIHeroStatEntry>();
        // Attack speed is damage divided by cycle time; a zero cycle time leaves its quotient at
        // 0. With damage 100, a current cycle of 2 and a computed cycle of 2.5, currentDelta is 50
        // and deltaValue is 40, so the entry shows 40 with a difference of 10.
        float contrastValue = currStats.GetForceFloat(HeroStatsEnum.BasicAttackDamage);
        float contrastDamage = currStats.GetForceFloat(HeroStatsEnum.BasicAttackCycleTime);
        float currentDelta = 0.0f;
        if (contrastDamage != 0)
        {
            currentDelta = contrastValue / contrastDamage;
        }
        float nextValue = nextStats.GetForceFloat(HeroStatsEnum.BasicAttackCycleTime);
        float deltaValue = 0.0f;
        if (nextValue != 0)
        {
            deltaValue = contrastValue / nextValue;
        }
        float finalDelta = currentDelta - deltaValue; //值变小了，攻速快了
        // FloorToInt(x + 0.5) rounds half up, so 39.5 shows as 40.
        outputInfo.stats.Add(new UIHeroStatEntry(UIUtility.GetLocal(ConstStringTable.GetString(ConstIDs.BASIC_ATTACK_SPEED)), (float)Mathf.FloorToInt(deltaValue + 0.5f), (float)Mathf.FloorToInt(finalDelta + 0.5f), UIValueType.Number));
        outputInfo.stats.Add(new UIHeroStatEntry(UIUtility.GetLocal(ConstStringTable.GetString(ConstIDs.PHYSICALPOWER)), nextStats.GetForceFloat(HeroStatsEnum.PhysicalPower), addupStats.GetForceFloat(HeroStatsEnum.PhysicalPower), UIValueType.Number));
        outputInfo.stats.Add(new UIHeroStatEntry(UIUtility.GetLocal(ConstStringTable.GetString(ConstIDs.MAGICALPOWER)), nextStats.GetForceFloat(HeroStatsEnum.MagicalPower), addupStats.GetForceFloat(HeroStatsEnum.MagicalPower), UIValueType.Number));

        // Energy rate is scaled by 60 / 10, so a rate of 2.5 shows as 15. The difference carries
        // the positive sign mark only when it exceeds 0.1; otherwise it is an empty string.
        float currentResult = nextStats.GetForceFloat(HeroStatsEnum.EnergyRate) * 60.0f / 10.0f;
        float deltaResult = addupStats.GetForceFloat(HeroStatsEnum.EnergyRate) * 60.0f / 10.0f;
        outputInfo.stats.Add(new UIHeroStatEntry(UIUtility.GetLocal(ConstStringTable.GetString(ConstIDs.ENERGY_RATE)), UIUtility.StatsFormat(currentResult),
        (deltaResult > 0.1f) ? (ConstStringTable.GetString(ConstIDs.POSIVIED_SIGNED_MARK) + UIUtility.StatsFormat(deltaResult)) : String.Empty));

        outputInfo.stats.Add(new UIHeroStatEntry(UIUtility.GetLocal(ConstStringTable.GetString(ConstIDs.HEALTH)), nextStats.GetForceFloat(HeroStatsEnum.Health), addupStats.GetForceFloat(HeroStatsEnum.Health), UIValueType.Number));

        // The remaining stats are listed only when the hero's current value is above zero. A
        // critical chance adds two entries: the chance, and the critical bonus times 100, both as
        // percentages.
        if (currStats.GetForceFloat(HeroStatsEnum.PhysicalPen) > 0)
        {
            outputInfo.stats.Add(new UIHeroStatEntry(UIUtility.GetLocal(ConstStringTable.GetString(ConstIDs.PHYSICALPENETRATE)), nextStats.GetForceFloat(HeroStatsEnum.PhysicalPen), addupStats.GetForceFloat(HeroStatsEnum.PhysicalPen), UIValueType.Number));
        }
        if (currStats.GetForceFloat(HeroStatsEnum.MagicalPen) > 0)
        {
            outputInfo.stats.Add(new UIHeroStatEntry(UIUtility.GetLocal(ConstStringTable.GetString(ConstIDs.MAGICALPENETRATE)), nextStats.GetForceFloat(HeroStatsEnum.MagicalPen), addupStats.GetForceFloat(HeroStatsEnum.MagicalPen), UIValueType.Number));
        }
        if (currStats.GetForceFloat(HeroStatsEnum.CriticalChance) > 0)
        {
            outputInfo.stats.Add(new UIHeroStatEntry(UIUtility.GetLocal(ConstStringTable.GetString(ConstIDs.CRITICALHIT)), nextStats.GetForceFloat(HeroStatsEnum.CriticalChance), addupStats.GetForceFloat(HeroStatsEnum.CriticalChance), UIValueType.Percentage));
            outputInfo.stats.Add(new UIHeroStatEntry(UIUtility.GetLocal(ConstStringTable.GetString(ConstIDs.CRITICALDAMAGE)), nextStats.GetForceFloat(HeroStatsEnum.CriticalBonus) * 100f, addupStats.GetForceFloat(HeroStatsEnum.CriticalBonus) * 100f, UIValueType.Percentage));
        }
        if (currStats.GetForceFloat(HeroStatsEnum.PhysicalDef) > 0)
        {
            outputInfo.stats.Add(new UIHeroStatEntry(UIUtility.GetLocal(ConstStringTable.GetString(ConstIDs.PHYSICALDEF)), nextStats.GetForceFloat(HeroStatsEnum.PhysicalDef), addupStats.GetForceFloat(HeroStatsEnum.PhysicalDef), UIValueType.Number));
        }
        if (currStats.GetForceFloat(HeroStatsEnum.MagicalDef) > 0)
        {
            outputInfo.stats.Add(new UIHeroStatEntry(UIUtility.GetLocal(ConstStringTable.GetString(ConstIDs.MAGICALDEF)), nextStats.GetForceFloat(HeroStatsEnum.MagicalDef), addupStats.GetForceFloat(HeroStatsEnum.MagicalDef), UIValueType.Number));
        }

        return outputInfo;
    }
    #endregion
    /// <summary>
    /// The equipment slots of the hero's colour rank, each with its item and status; the hero
    /// screen and the council show them.
    /// </summary>
    public static List<UIHeroEquipSlotInfo> GetEquipSlots(Hero hero)
    {
        // Static and based only on the hero, so it works without a snapshot. It yields one entry
        // per slot, in order, from 1 up to the HERO_MAX_EQUIPMENT setting, and an empty list when
        // that setting is 0 or missing.
        HeroColorRank colorRank = hero.RankDef;
        net.velmevel.proto.MemHero memHero = hero.info;
        List<UIHeroEquipSlotInfo> equipments = new List<UIHeroEquipSlotInfo>();
        for (int i = 1; i <= Configuration.GetInt(ConstStringTable.GetString(ConstIDs.HERO_MAX_EQUIPMENT), 0); ++i)
        {
            UIHeroEquipSlotInfo equip = new UIHeroEquipSlotInfo();
            string equipId = colorRank.Slots(i).item;
            // A slot with no item id, or whose item has no inventory detail, is marked Miss and
            // carries no item id, level or icon.
            if (string.IsNullOrEmpty(equipId))
            {
                equip.status = HeroEquipItemStatus.Miss;
                equipments.Add(equip);
                continue;
            }

            var equipDetail = ItemsSnapshot.Instance.GetInventoryItemDetail(equipId);
            if (equipDetail == null)
            {
                equip.status = HeroEquipItemStatus.Miss;
                equipments.Add(equip);
                continue;
            }

            equip.itemId = equipId;
            equip.level = equipDetail.level;
            equip.colorRank = equipDetail.colorRank;
            equip.icon = equipDetail.icon;

            // Status is chosen in this order: an ingredient in the slot gives Equiped, an item
            // above the hero level gives CantEquip, and stock above zero gives Available. A
            // craftable item that can be crafted now gives Craft, and anything else gives Miss; an
            // equipped slot stays Equiped even if its item level is higher.
            if (memHero.ingredients.Find(_item => _item.slot == i) != null)
            {
                equip.status = HeroEquipItemStatus.Equiped;
            }
            else if (equipDetail.level > memHero.level)
            {
                equip.status = HeroEquipItemStatus.CantEquip;
            }
            else if (equipDetail.quantity > 0)
            {
                equip.status = HeroEquipItemStatus.Available;
            }
            else
            {
                if (equipDetail.quantity <= 0 && equipDetail.isCraftable)
                {
					if (equipDetail.canCrafable)
					{
						equip.status = HeroEquipItemStatus.Craft;
					}
					else
					{
						equip.status = HeroEquipItemStatus.Miss;
					}
                }
                else
                {
                    equip.status = HeroEquipItemStatus.Miss;
                }
            }

            equipments.Add(equip);
        }
        return equipments;
    }

    #region HERO_ACTIONS
    /// <summary>
    /// Evolution is applied locally first, by spending shards and adding one star, and then sent to
    /// the server. Heroes at 5 stars or above are refused. A shard shortage is logged and the
    /// method returns false.
    /// </summary>
    public bool EvolveHero()
    {
        // A missing roster or an out-of-range index returns false without logging.
        if (this.m_heroRosters == null || this.m_currIndex < 0 || this.m_currIndex >= this.m_heroRosters.Count)
        {
            return false;
        }
        Hero hero = _player.HeroMgr.GetHero(m_heroRosters[m_currIndex]);
        if (hero != null)
        {
            if (hero.info.star >= 5)
            {
                return false;
            }
            string heroStoneId = ItemMgr.GetHeroStoneId(hero.info.id);
            net.velmevel.proto.PropertyItem fragment = _player.GetItem(heroStoneId);
            // The shard cost is the need for the next star, so a 3-star hero pays the need for
            // star 4. With no shard item, or too few shards, HEROSHARD_SHORT is logged and nothing
            // is spent.
            int requestAmount = HeroMgr.GetStarNeed(hero.info.star + 1);
            if (fragment != null && fragment.number >= requestAmount)
            {
                // Shards are deducted and the hero updated locally before the request is sent. A
                // true result means the local change and the request were made, not that the
                // server accepted them.
                _player.ModItem(fragment.name, -requestAmount);
                HeroMgr heroMgr = _player.HeroMgr;
                // A new Hero is built from hero.info and its star is raised, so hero's own star
                // value is read before this line changes anything.
                Hero newPropHero = new Hero(hero.info);
                newPropHero.info.star = hero.info.star + 1;
                heroMgr.UpdateHero(newPropHero, ConstStringTable.GetString(ConstIDs.HEROSHARD_EVOLVE), requestAmount);
                //发送后就等服务器响应函数
                HeroMessage.SendImproveStarReq(hero.info.id);

                // The game event trigger receives the new star value.
                EventTriggerMgr.Instance.NotifyGameEventTrigger(net.velmevel.proto.GameEventType.GAME_EVENT_TYPE_EVOLVEHEROES, new object[] { newPropHero.info.star });
            }
            else
            {
                Debug.LogError(ConstStringTable.GetString(ConstIDs.HEROSHARD_SHORT));
                return false;
            }
        }
        else
        {
            Debug.LogError(ConstStringTable.GetString(ConstIDs.NO_HERO_HERE) + this.m_currIndex);
            return false;
        }



        return true;
    }

    public bool PromoteHero()
    {
        // Returns false with no log when the roster or index is invalid or the hero is not owned.
        if (this.m_heroRosters == null || this.m_currIndex < 0 || this.m_currIndex >= this.m_heroRosters.Count)
        {
            return false;
        }
        var hero = _player.HeroMgr.GetHero(m_heroRosters[m_currIndex]);
        if (hero == null)
        {
            return false;
        }

        for (int i = 1; i <= Configuration.GetInt(ConstStringTable.GetString(ConstIDs.HERO_MAX_EQUIPMENT), 0); ++i)
        {
            // Each slot that exists in the current colour rank must hold an ingredient whose item
            // equals that slot's item. A single missing item returns false before anything
            // changes.
            bool validEquip = hero.info.ingredients.Find(_item => _item.item == hero.RankDef.Slots(i).item) != null;
            if (hero.RankDef.IsSlotExist(i))
            {
                if (!validEquip)
                {
                    return false;
                }
            }
        }
       

        Hero newProp = new Hero(hero.info);

        // The copy loses all its ingredients and its colour rank goes up by one, so the promoted
        // hero starts with no equipped items.
        newProp.info.ingredients.Clear();

        ++newProp.info.colorRank;
        // unlock abilities
        // 玩家可能突飞猛进一次加两级，技能也要补齐这两级的技能
        int unlockAbilityLevel = HeroMgr.GetUnlockAbilityCount(newProp.info.colorRank);
        // Each ability from 1 to the unlock count for the new rank that is still below 0 is set to
        // level 1; levels at 0 or above are kept. For example, a count of 3 with levels 2, -1, -1
        // in slots 1 to 3 gives 2, 1, 1.
        for (int i = 1; i <= unlockAbilityLevel; ++i)
        {
            if (newProp.info.abilityLevels[i] < 0)
            {
                newProp.info.abilityLevels[i] = 1;
            }
        }

        // The local update and the trigger come before the server request, as in EvolveHero.
        _player.HeroMgr.UpdateHero(newProp, ConstStringTable.GetString(ConstIDs.HEROPROMOTE));
        EventTriggerMgr.Instance.NotifyGameEventTrigger(net.velmevel.proto.GameEventType.GAME_EVENT_TYPE_PROMOTEHEROES, new object[] { newProp.info.colorRank });

        HeroMessage.SendImproveColorRankReq(hero.info.id);
        return true;
    }

    /// <summary>
    /// 召唤英雄结果回调
    /// </summary>
    private void OnHeroSummonedFeedBack(Hero hero, UIHeroSummonedInfo result)
    {
        this.onHeroSummoned(result);
    }

    /// <summary>
    /// 召唤英雄发起服务器请求
    /// </summary>
    /// <returns></returns>
    public bool SummonHero()
    {
        if (this.m_heroRosters == null)
        {
            return false;
        }
        else
        {
            HeroMgr heroMgr = _player.HeroMgr;
            // getNewHero is subscribed only for the span of this method and removed at its end.
            // OnHeroSummonedFeedBack therefore forwards a result only if HeroMgr raises getNewHero
            // during the calls in between.
            heroMgr.getNewHero += this.OnHeroSummonedFeedBack;

            // m_currIndex is used with no range check here; an index past the roster's end throws
            // ArgumentOutOfRangeException from the list indexer.
            string summonId = this.m_heroRosters[m_currIndex];
			// A hero HeroMgr already reports as summoned is set to READY in place, marked through
			// DirtyNewHero, and sent with the flag true. No stones are spent on this path.
			if (heroMgr.IsHeroSummoned(summonId))
			{
				Hero handle = heroMgr.GetHero(summonId);
				handle.info.state = net.velmevel.proto.HeroState.HERO_STATE_READY;
				heroMgr.DirtyNewHero(handle);
				HeroMessage.SendSummonHeroReq(summonId, true);
			}
			else
			{
				// Otherwise a READY hero record is built, and the unlock need for its star is
				// deducted from the stones. The hero is then added locally and the request sent
				// with false.
				net.velmevel.proto.MemHero rosterInfo = HeroMgr.GetSummonedHeroInfo(summonId, net.velmevel.proto.HeroState.HERO_STATE_READY);
				string stoneId = ItemMgr.GetHeroStoneId(summonId);
				int requestAmount = HeroMgr.GetStarUnlockNeed(rosterInfo.star);
				this._player.ModItem(stoneId, -requestAmount);

				Hero finalHeroInfo = new Hero(rosterInfo);

				heroMgr.AddHero(finalHeroInfo, true);

				HeroMessage.SendSummonHeroReq(summonId, false);
			}

            heroMgr.getNewHero -= this.OnHeroSummonedFeedBack;

            // The acquire trigger fires on both paths; only a missing roster returns false.
            EventTriggerMgr.Instance.NotifyGameEventTrigger(net.velmevel.proto.GameEventType.GAME_EVENT_TYPE_ACQUIREHEROES);
            return true;
        }
    }

    public UIHeroAbilityInfo GetAbilityInfo(string id)
    {
        // int.Parse throws FormatException for a non-numeric id, and it runs before the roster is
        // checked.
        int index = int.Parse(id);


        if (this.m_heroRosters == null || this.m_currIndex < 0 || this.m_currIndex >= this.m_heroRosters.Count)
        {
            return null;
        }

        var hero = _player.HeroMgr.GetHero(this.m_heroRosters[m_currIndex], true);

        UIHeroAbilityInfo ability = SnapshotUtility.CreatAbilityInfo(hero, index);

        return ability;
    }


    public bool UpgradeAbility(string id)
    {
        // The index is validated by the range check below before the ability level is read.
        int heroAbilityIndex = int.Parse(id);

        if (this.m_heroRosters == null || this.m_currIndex < 0 || this.m_currIndex >= this.m_heroRosters.Count)
        {
            return false;
        }

        // The hero is fetched with false, unlike outputMemory and GetAbilityInfo; a null result is
        // logged and returns false.
        Hero hero = _player.HeroMgr.GetHero(m_heroRosters[m_currIndex], false);
        if (hero == null)
        {
            Debug.LogError(ConstStringTable.GetString(ConstIDs.NO_HERO_HERE_ABILITY) + this.m_currIndex);
            return false;
        }

        HeroMgr heroMgr = _player.HeroMgr;
        // Changes go into a new Hero built from hero.info, which UpdateHero receives at the end.
        Hero heroProp = new Hero(hero.info);
        // Valid indexes run from 1 to HERO_ABILITY_SLOT_NUMBER minus one, and the definition must
        // hold a non-empty ability id there; index 0 is always refused.
        if (heroAbilityIndex < 1 ||
            heroAbilityIndex >= HeroDef.HERO_ABILITY_SLOT_NUMBER ||
            String.IsNullOrEmpty(heroProp.Def.ability[heroAbilityIndex]))
        {
            Debug.LogError(ConstStringTable.GetString(ConstIDs.INVALID_ABILITY_INDEX) + heroAbilityIndex);
            return false;
        }
        int abilityCurrentLevel = heroProp.info.abilityLevels[heroAbilityIndex];

        // With no leveling definition for the next level, the upgrade is logged and refused before
        // anything is spent.
        HeroAbilityLevelingDef defAbility = HeroMgr.GetAbilityLeveling(abilityCurrentLevel + 1);
        if (defAbility == null)
        {
            Debug.LogError(ConstStringTable.GetString(ConstIDs.INVALID_ABILITY_LEVEL) + (abilityCurrentLevel + 1).ToString());
            return false;
        }

        // The cost depends on both the next level's definition and the ability index.
        int requestAmount = defAbility.GetApCost(heroAbilityIndex);

        // Too few ability points opens the recharge dialog and returns false with nothing spent;
        // otherwise the cost is subtracted before the level is raised.
        if (_player.GetResource(net.velmevel.proto.ResourceType.ResAbilityCurrency) < requestAmount)
        {
            UIResourceRechargeInfo rechargeInfo = new UIResourceRechargeInfo();
            rechargeInfo.desc = string.Format(UIUtility.GetLocal(ConstStringTable.GetString(ConstIDs.DETAIL_AP_MESSAGE)), UIUtility.GetLocal(ConstStringTable.GetString(ConstIDs.ACCOUNT_APPOINT)));

            GameUI.OpenDialogResult result = GameUI.OpenDialog(ConstStringTable.GetString(ConstIDs.DETAIL_AP_RESOURCE), rechargeInfo, ConstStringTable.GetString(ConstIDs.RECHARGE_TIP_CONTEXT_BIND));

            return false;
        }
        else
        {
            int feedBack = _player.AddResource(net.velmevel.proto.ResourceType.ResAbilityCurrency, -requestAmount, false);
        }

        // The new level is written first. The analytics event is traced only when CreatAbilityInfo
        // returns info, and then UpdateHero receives the index and the new level.
        heroProp.info.abilityLevels[heroAbilityIndex] = abilityCurrentLevel + 1;

        UIHeroAbilityInfo outputResult = SnapshotUtility.CreatAbilityInfo(heroProp, heroAbilityIndex);
        if (outputResult != null)
        {
            BIEventHelper eventHelper = OBi.CreatBIEvent();
            eventHelper.AddValue(ConstStringTable.GetString(ConstIDs.HEROID), ConstStringTable.GetString(ConstIDs.MONEY_POTIONCURRENTHEROID), heroProp.info.id);
            eventHelper.AddValue(ConstStringTable.GetString(ConstIDs.MAINBUTTON_EQUIPMENTID), ConstStringTable.GetString(ConstIDs.UICREGION_ABILITY), outputResult.id);
            eventHelper.AddValue(ConstStringTable.GetString(ConstIDs.NORMALHEROQUALITY), ConstStringTable.GetString(ConstIDs.HERO_ABILITIY_LEVEL), outputResult.level.ToString());
            OBi.TraceEvent(ConstStringTable.GetString(ConstIDs.HERO_ABILITIY_LEVEL_UP), eventHelper);
        }

        heroMgr.UpdateHero(heroProp, ConstStringTable.GetString(ConstIDs.HERO_LEVELABILITY), heroAbilityIndex, abilityCurrentLevel + 1);

        //发送后就等服务器响应函数
        HeroMessage.SendLevelAbility(this.CurrentHero.id, heroAbilityIndex);
        return true;
    }

    /// <summary>
    /// 外部强行透传英雄ui tab的方法
    /// </summary>
    /// <param name="id">英雄名称</param>
    public static void FocusHero(string id)
    {
        // Reaches each snapshot that subscribed in its constructor, and each raises its own
        // onHeroFocus with id; m_currIndex is not changed here.
        Focus_Hero(id);
    }

    /// <summary>
    /// 在进入界面前预先调整焦点英雄，比单纯调用FocusHero更早呼叫
    /// </summary>
    /// <param name="id">英雄名称</param>
    public static void PreFocusHero(string id)
    {
        // Only stores the id. It takes effect at the next outputMemory call, such as a CurrentHero
        // read, which shows that hero and then clears the id.
        focus_hero = id;
    }

    #endregion

    #region TAB_SERVER
    public IInventoryInfoProvider InventoryInfoProvider
    {
        get
        {
            // Returns the shared ItemsSnapshot instance; CollectHeros reads item details through
            // this property.
            return ItemsSnapshot.Instance;
        }
    }

    public IRuneInfoProvider RuneInfoProvider
    {
        get
        {
            // The rune snapshot is created on first access with the player and this snapshot, and
            // kept for later reads.
            if (m_runeSnapshot == null)
            {
                m_runeSnapshot = new RuneSnapshot(_player, this);
            }
            return m_runeSnapshot;
        }
    }

    public Hero GetCurrentSelectedHero()
    {
        // Returns null for a missing roster or an out-of-range index; otherwise it returns what
        // HeroMgr.GetHero gives, which can also be null.
        if (this.m_heroRosters == null || this.m_currIndex < 0 || this.m_currIndex >= this.m_heroRosters.Count)
        {
            return null;
        }

        Hero currentHero = _player.HeroMgr.GetHero(m_heroRosters[m_currIndex]);
        return currentHero;
    }

    public bool IsLockRune
    {
        get
        {
            // Runes count as locked until the tutorial holds the ShopReady token. The rune notice
            // shows only once they are unlocked and while the RuneReady token is absent.
            return !TutorialMgr.Instance.HasToken("ShopReady");
        }
    }

    public bool IsNoticeRune
    {
        get
        {
            return !IsLockRune && !TutorialMgr.Instance.HasToken("RuneReady");
        }
    }
    #endregion

    #region HOT_MENU

    public void OpenInventory()
    {
        // Opens the item manage context without switching out of the current one first, with
        // ItemsSnapshot as its data and the bag as its fallback.
        ClientContext.Instance.SwitchIn(ContextNodeType.ItemManage,
            new object[] {
                ConstStringTable.GetString(ConstIDs.CURRENT_INDEX),
                ItemsSnapshot.Instance,
                ConstStringTable.GetString(ConstIDs.FALLBACK_CONTEXT),
                ConstStringTable.GetString(ConstIDs.UI_BAG),
            }
        );
    }

    public static void OpenDailyLogin()
    {
        ManorMgr manor = ManorMgr.Instance;
        // Does nothing when no ManorMgr instance exists.
        if (manor != null)
        {
            manor.DailyLogin();
        }
    }

    public static bool CanClaimDailyReward()
    {
        ManorMgr manor = ManorMgr.Instance;
        // A ManorMgr instance must exist, but the answer comes from DailyLoginMgr: a request must
        // be allowed and login must not be locked.
        if (manor != null)
        {
            return (DailyLoginMgr.Instance.CanReq() && !DailyLoginMgr.Instance.IsLocked());
        }
        return false;
    }
    #endregion
}
