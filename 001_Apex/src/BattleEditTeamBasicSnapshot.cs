/*
 * Holds the ordered hero ids of a battle team being edited and builds UI info lists for the team,
 * the player's ready heroes and the hireable alliance guardians. HeroSelected toggles an id,
 * checks the one-guardian rule, then calls UpdateTeam, which enforces the five-hero cap and the
 * defeat check, and only a successful change raises onHeroSelectedChanged. Hero states passed to
 * AddHeroState form a snapshot that gives each listed hero its hp rate and Dead status. Both
 * events start out holding static no-op handlers, so they can be raised before anyone subscribes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using net.velmevel.proto;

public abstract partial class BattleEditTeamBasicSnapshot : IBattleEditTeamBasicInfoProvider
{
	/// <summary>
	/// Either a private copy or, with the ref constructor, the caller's own list; every read and
	/// change goes through it.
	/// </summary>
	private IList<string> _editTeam;

    /// <summary>
    /// Stays null until AddHeroState runs, so all snapshot lookups first test it for null.
    /// </summary>
    private Dictionary<string, CrusaderHero> _unitSnapshot;
	public event Action<string, bool> onHeroSelectedChanged;
	public event Action onHeroListUpdate;

	private string _title = UIUtility.GetLocal("212");

	/// <summary>
	/// Created once and shared by all instances, so construction never allocates a new delegate for
	/// the defaults.
	/// </summary>
	private static Action<string, bool> s_emptyHeroSelectedChanged;
	private static Action s_emptyHeroListUpdate;

	public BattleEditTeamBasicSnapshot() : base()
	{
		this._editTeam = new List<string>();

		if (s_emptyHeroSelectedChanged == null)
		{
			s_emptyHeroSelectedChanged = new Action<string, bool>(OnHeroSelectedChangedDefault);
		}
		this.onHeroSelectedChanged = s_emptyHeroSelectedChanged;

		if (s_emptyHeroListUpdate == null)
		{
			s_emptyHeroListUpdate = new Action(OnHeroListUpdateDefault);
		}
		this.onHeroListUpdate = s_emptyHeroListUpdate;
	}

	/// <summary>
	/// A null teamInit keeps the empty list made by the parameterless constructor.
	/// </summary>
	public BattleEditTeamBasicSnapshot(IList<string> teamInit) : this()
	{
		if (teamInit != null)
		{
			this._editTeam = new List<string>(teamInit);
		}
	}

	/// <summary>
	/// Edits the caller's list itself, so the caller sees every change.
	/// </summary>
	public BattleEditTeamBasicSnapshot(ref IList<string> teamInit) : this()
	{
		// The new list is written back through ref, so the caller and the snapshot share one list
		// even when null was passed.
		if (teamInit == null)
		{
			teamInit = new List<string>();
		}
		this._editTeam = teamInit;
	}

    public IList<string> EditTeam { get { return _editTeam; }}

	/// <summary>
	/// Keeps each hero's saved hp and defeat state, read when the heroes are listed and selected.
	/// </summary>
	protected void AddHeroState(IList<CrusaderHero> heroes)
	{
		if (heroes == null)
			return;
		// Later calls merge into the existing snapshot, and an id seen again replaces its earlier
		// entry.
		if (_unitSnapshot == null)
			_unitSnapshot = new Dictionary<string, CrusaderHero>();
		foreach (CrusaderHero hero in heroes)
		{
			_unitSnapshot[hero.id] = hero;
		}
	}

	/// <summary>
	/// A hero whose id carries another player's user id is a guardian hired from the alliance.
	/// </summary>
	private static bool IsGuardian(string heroId)
	{
		// An id that yields no user id counts as the local player's own hero.
		string userId = HeroMgr.GetUserIdFromHeroId(heroId);
		return !string.IsNullOrEmpty(userId) && userId != PlayerMgr.Instance.GetLocalPlayer().m_userId;
	}

	private bool HasGuardianInTeam()
	{
		return this._editTeam.Any(IsGuardian);
	}

	private UIBattlePlayerHeroInfo GetGuardianUIInfo(AllianceGuardianInfo guardian, HeroItemStatus status)
	{
		var hero = guardian.hero;
		return GetHeroHpRateUIInfo(status, hero.id, hero.level, hero.star, hero.colorRank);
	}

	public IList<UIBattlePlayerHeroInfo> GetGuardianHeros()
	{
		List<UIBattlePlayerHeroInfo> result = new List<UIBattlePlayerHeroInfo>();
		IList<AllianceGuardianInfo> guardians = AllianceMgr.Instance.guardiansHireable;
		if (guardians != null)
		{
			foreach (AllianceGuardianInfo guardian in guardians)
			{
				if (guardian == null || guardian.hero == null)
					continue;
				// Guardians are marked Selected by whether their hero id is already in the team.
				var status = _editTeam.Contains(guardian.hero.id) ? HeroItemStatus.Selected : HeroItemStatus.Common;
				result.Add(GetGuardianUIInfo(guardian, status));
			}
		}
		return result;
	}

	/// <summary>
	/// The team in its edit order; a hero that is neither the player's nor a hireable guardian is skipped.
	/// </summary>
	public IList<UIBattlePlayerHeroInfo> GetSelectedHeros()
	{
		HeroMgr heroMgr = PlayerMgr.Instance.GetLocalPlayer().HeroMgr;
		List<UIBattlePlayerHeroInfo> result = new List<UIBattlePlayerHeroInfo>();
		foreach (string id in _editTeam)
		{
			if (IsGuardian(id))
			{
				// A guardian that is no longer hireable is left out of the result but stays in
				// _editTeam.
				AllianceGuardianInfo guardian = AllianceMgr.Instance.GetHireableGuardian(id);
				if (guardian != null && guardian.hero != null)
					result.Add(GetGuardianUIInfo(guardian, HeroItemStatus.Selected));
				continue;
			}
			Hero hero = heroMgr.GetHero(id, false);
			if (hero != null)
				result.Add(GetHeroHpRateUIInfo(hero, HeroItemStatus.Selected));
		}
		return result;
	}
	
	/// <summary>
	/// With no snapshot entry the rate stays 1 (full hp). The stored hpRate is in ten-thousandths,
	/// so 7500 becomes 0.75. A defeated hero gets -1 and the Dead status.
	/// </summary>
	private UIBattlePlayerHeroInfo GetHeroHpRateUIInfo( HeroItemStatus status, string heroId, int level, int star, int colorRank )
	{
		float hpRate = 1f;
		if( _unitSnapshot != null && _unitSnapshot.ContainsKey( heroId ) )
		{
			CrusaderHero uHero = _unitSnapshot[heroId];
			int hp = HeroMgr.GetHeroStats( heroId, level, colorRank, star ).GetInt( HeroStatsEnum.Health );
			hpRate = uHero.hpRate / 10000f;

			if( uHero.defeat )
			{
				hpRate = -1f;
				status = HeroItemStatus.Dead;
			}
		}
		return SnapshotUtility.CreateUIBattlePvePlayerHeroInfo( status, heroId, level, star, colorRank, hpRate );
	}

	private UIBattlePlayerHeroInfo GetHeroHpRateUIInfo( Hero hero, HeroItemStatus status )
	{
		float hpRate = 1f;
		if( _unitSnapshot != null && _unitSnapshot.ContainsKey( hero.info.id ) )
		{
			CrusaderHero uHero = _unitSnapshot[hero.info.id];
			int hp = hero.Stats.GetInt( HeroStatsEnum.Health );
			hpRate = uHero.hpRate / 10000f;

			if( uHero.defeat )
			{
				hpRate = -1f;
			}
		}

		// Dead is worked out from the rate, which a defeat forces to -1; e.g. a stored hpRate of
		// 10000 leaves the given status as it is.
		HeroItemStatus heroStatus = hpRate <= -1f ? HeroItemStatus.Dead : status;
		return SnapshotUtility.CreateUIBattlePvePlayerHeroInfo( heroStatus, hero.info, hpRate );
	}

    public int Power
    {
        // Computed again on every read from the current ids, so it follows each edit.
        get { return SnapshotUtility.CalcLocalTeamPower( _editTeam ); }
    }

    public string titleValue
    {
        get { return _title; }
        set { _title = value; }
    }

	public IList<UIBattlePlayerHeroInfo> GetReserveHeros( UnitType type )
	{
		HeroMgr heroMgr = PlayerMgr.Instance.GetLocalPlayer().HeroMgr;
		// Only ready heroes are listed; UnitType.UNIT_NONE means no type filter.
		List<Hero> readys = heroMgr.ReadyHeroes as List<Hero>;

		//获取英雄列表
		List<UIBattlePlayerHeroInfo> result = new List<UIBattlePlayerHeroInfo>();
		for( int i = 0; i < readys.Count; ++i )
		{
			Hero hero = readys[i];

			if( type != UnitType.UNIT_NONE && hero.Def.type != type )
			{
				continue;
			}

			var status = HeroItemStatus.Common;
			if( _editTeam.Contains( hero.info.id ) )
			{
				status = HeroItemStatus.Selected;
			}

			result.Add( GetHeroHpRateUIInfo( hero, status ) );
		}

		//对英雄按等级，星级，品阶进行排序
		result.Sort( new UIBattlePlayerHeroInfoSorter( false ) );
		return result;
	}
	
	public UIBattlePveHeroInfo GetHeroTips( string heroId )
	{
		return SnapshotUtility.GetHeroTips( heroId, false );
	}

	/// <summary>
	/// 如果已经选择了英雄就取消，否则就选择英雄
	/// </summary>
	/// <param name="id">Identifier.</param>
	public virtual bool HeroSelected(string id)
	{
		// The id is a cancel if it is already in the team, otherwise an add. Only an add of
		// another player's hero is refused when a guardian is already in the team.
		var cancel = this._editTeam.Contains(id);
		if (!cancel)
		{
			string userId = HeroMgr.GetUserIdFromHeroId(id);
			if (!string.IsNullOrEmpty(userId) &&
				userId != PlayerMgr.Instance.GetLocalPlayer().m_userId &&
				this.HasGuardianInTeam())
			{
				GameUI.Message(UIUtility.GetLocal("373"), GameUI.MessageType.Warning);
				return false;
			}
		}

		// UpdateTeam can refuse an add, and then no event is raised; the event's flag is true for
		// an add and false for a removal.
		if (this.UpdateTeam(id, cancel))
		{
			this.onHeroSelectedChanged(id, !cancel);
			return true;
		}
		return false;
	}

	public virtual void UpdateGuradians()
	{
		// Only raises the event, so listeners rebuild their hero lists.
		this.onHeroListUpdate();
	}

	/// <summary>
	/// A removal always reports success, even for an id that was not in the team. An add fails if
	/// the snapshot marks the hero defeated or the team already holds five ids, so a sixth hero is
	/// rejected.
	/// </summary>
	private bool UpdateTeam(string id, bool cancel)
	{
		if (cancel)
		{
			var result = this._editTeam.Remove(id);
		}
		else
		{
            if( _unitSnapshot != null )
            {
                if (_unitSnapshot.ContainsKey(id))
                {
                    if (_unitSnapshot[id].defeat)
                    {
                        return false;
                    }
                }
            }

			if (this._editTeam.Count >= 5)
			{
				return false;
			}
			this._editTeam.Add(id);
		}
		return true;
	}

	/// <summary>
	/// The base versions always allow the move and subclasses can override them.
	/// </summary>
	public virtual bool TurnForward()
	{
		return true;
	}

	public virtual bool TurnBack()
	{
		return true;
	}

	/// <summary>
	/// Empty targets of the shared default delegates.
	/// </summary>
	private static void OnHeroSelectedChangedDefault(string id, bool selected)
	{
		
	}

	private static void OnHeroListUpdateDefault()
	{
		
	}
}
