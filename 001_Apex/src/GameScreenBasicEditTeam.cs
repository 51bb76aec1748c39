/*
 * Base screen for building a battle team from a reserve grid and a five-slot selected grid, filled
 * from an IBattleEditTeamBasicInfoProvider. Setting PassbyObject moves the provider subscriptions
 * and rebuilds everything. A hero-list update rebuilds everything again. A selection change
 * updates the matching reserve items and rebuilds only the selected row and the power and title.
 * Hero clicks are gated by ButtonMgr using the ids "EditTeamSelect_" or "EditTeamRelease_" plus
 * the hero id, the same ids CreateUIHeroItem gives each GameButton. Subclasses extend OnStart,
 * SetContent, SetBaseInfo and PassbyObject.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using net.velmevel.proto;

public class GameScreenBasicEditTeam : MonoBehaviour, IGameScreen
{
    /// <summary>
    /// The minimum number of reserve slots shown, even when fewer heroes exist.
    /// </summary>
    private const int BASE_RESERVE_COUNT = 6;

    public UILabel titleValue;
    public UIButton btnBack;
    public UIButton btnFight;
    public UILabel labelPower;
    protected IBattleEditTeamBasicInfoProvider m_infoProvider;

    public UIGrid grideReserveHeros;                  //替补
    public GameObject tableItemPrefab;
    public UIGrid grideSelected;                      //上阵
    public UIScrollView scrollView;
    /// <summary>
    /// UNIT_NONE stands for the "all" tab and UNIT_END for the "guardian" tab.
    /// </summary>
    private UnitType m_filter;

    protected virtual void Awake()
    {
        UIScreenBlur.Init(this.gameObject);
    }

    void Start()
    {
        if (btnBack != null)
        {
            EventDelegate.Add(btnBack.onClick, OnButtonCloseClicked);
        }

        if (btnFight != null)
        {
            EventDelegate.Add(btnFight.onClick, OnButtonFightClicked);
        }
        // Subclass hook, called after the back and fight buttons are wired.
        OnStart();
    }

	void OnEnable()
	{
		if (btnBack != null)
		{
			// Script ids are set on every enable. They must match the ids that the click handlers
			// pass to NotifyButtonActivate.
			GameButton.ScriptSetup(btnBack.gameObject, "EditTeamBack");
		}
		if (btnFight != null)
		{
			GameButton.ScriptSetup(btnFight.gameObject, "EditTeamConfirm");
		}
	}

    public virtual void OnStart()
    {

    }

    public virtual void OnButtonCloseClicked()
    {

        // Turning back needs both a provider and ButtonMgr's approval of "EditTeamBack".
        if (m_infoProvider != null && ButtonMgr.Instance.NotifyButtonActivate("EditTeamBack"))
        {
            m_infoProvider.TurnBack();
        }
    }

    public virtual void OnButtonFightClicked()
    {

        if (m_infoProvider != null && ButtonMgr.Instance.NotifyButtonActivate("EditTeamConfirm"))
        {
            m_infoProvider.TurnForward();
        }
    }

    public virtual object PassbyObject
    {
        set
        {
            // Unsubscribes from the old provider so its events stop rebuilding this screen.
            if (m_infoProvider != null)
            {
                m_infoProvider.onHeroSelectedChanged -= HandleTroopSelectedChanged;
                m_infoProvider.onHeroListUpdate -= HandleHeroListUpdate;
            }
            m_infoProvider = value as IBattleEditTeamBasicInfoProvider;
            if (m_infoProvider == null)
            {
                Debug.LogError("Passby of screen \"BattleBasicEditTeam\" should implement IBattleBasicInfoProvider");
                return;
            }

            m_infoProvider.onHeroListUpdate += HandleHeroListUpdate;
            m_infoProvider.onHeroSelectedChanged += HandleTroopSelectedChanged;
            SetContent();
        }
    }

	
    public virtual void SetContent()
    {
        if (m_infoProvider == null)
            return;

        SetBaseInfo();

        // The guardian tab reads its list from GetGuardianHeros instead of the filtered reserves,
        // so a rebuild keeps the guardian view.
        if (m_filter == UnitType.UNIT_END)
        {
            CreateReserves(m_infoProvider.GetGuardianHeros());
        }
        else
        {
            CreateReserves(m_infoProvider.GetReserveHeros(m_filter));
        }

        CreateSelected(m_infoProvider.GetSelectedHeros());
    }

    public virtual void SetBaseInfo()
    {
        if (m_infoProvider == null)
            return;
        if (labelPower != null)
        {
            labelPower.text = UIUtility.NumFormat(m_infoProvider.Power);
        }

        if (titleValue != null)
        {
            titleValue.text = UIUtility.GetLocal(m_infoProvider.titleValue);
        }
    }


    void OnTabFilterChanged(string filter)
    {
        if (m_infoProvider == null)
            return;

        // "guardian" builds its list and returns at once. Other known tabs fall through to the
        // filtered reserve list. Unknown strings rebuild using the previous filter.
        switch (filter)
        {
            case "all":
                m_filter = UnitType.UNIT_NONE;
                break;

            case "infantry":
                m_filter = UnitType.INFANTRY;
                break;

            case "archer":
                m_filter = UnitType.ARCHER;
                break;

            case "cavalry":
                m_filter = UnitType.CAVALRY;
                break;
			case "guardian":
				m_filter = UnitType.UNIT_END;
                CreateReserves(m_infoProvider.GetGuardianHeros());
                return;
            default:
                break;
        }

        CreateReserves(m_infoProvider.GetReserveHeros(m_filter));
    }

    void OnHeroPressRelease()
    {
        GameUI.Common.HideToolTips();
    }

    void OnHeroSelected(UIBattlePlayerHeroItem heroItem)
    {
        if ( heroItem == null )
        {
            GameUI.Common.HideToolTips();
            return;
        }

        // A tooltip is shown only when the provider has tips for this hero. Otherwise any open
        // tooltip is hidden.
        UIBattlePveHeroInfo info = m_infoProvider.GetHeroTips(heroItem.heroID);
        if (info == null)
        {
            GameUI.Common.HideToolTips();
            return;
        }

        Vector3 position = UIUtility.GetLocaltionPosition(this.transform, heroItem.transform);
        GameUI.Common.ShowHeroTips(position, info);
    }

    void OnHeroSelectedClicked(string id)
    {
        if (m_infoProvider != null)
        {
            // Selected and reserve clicks both end in HeroSelected; only the ButtonMgr id being
            // checked differs.
            if (ButtonMgr.Instance.NotifyButtonActivate("EditTeamRelease_" + id))
            {
                m_infoProvider.HeroSelected(id);
            }
        }
    }

    void OnHeroReserveClicked(string id)
    {
        if (m_infoProvider != null)
        {
            if (ButtonMgr.Instance.NotifyButtonActivate("EditTeamSelect_" + id))
            {
                m_infoProvider.HeroSelected(id);
            }
        }
    }
	void CreateSelected(IList<UIBattlePlayerHeroInfo> heros)
	{
		if (grideSelected == null)
			return;

		OUtility.ClearChildren(grideSelected.transform);
		if (heros != null)
		{
			// The row always has five slots. For example, 3 heroes give 3 clickable Common items
			// plus 2 empty slots, and heroes beyond the fifth are not shown. A null list leaves
			// the row empty.
			for (int i = 0; i < 5; i++)
			{
				if (i < heros.Count) {
					var info = heros[i];

					this.CreateUIHeroItem(info, tableItemPrefab, grideSelected.gameObject, false
						, true , true, HeroItemStatus.Common, true);
				}
				else {
					this.CreateUIHeroItem(null, tableItemPrefab, grideSelected.gameObject, false
						, false , false, HeroItemStatus.Empty, false);
				}
			}
		}
		if (grideSelected == null)
			return;

		grideSelected.Reposition();
	}

    void CreateReserves(IList<UIBattlePlayerHeroInfo> heros)
    {
        if (grideReserveHeros == null)
            return;

        OUtility.ClearChildren(grideReserveHeros.transform);

        if (heros != null)
        {
            // Rounds the slot count up to whole grid rows. With 7 heroes and maxPerLine 4: max(7,
            // 6) = 7, 7 % 4 = 3, rows = 1 + 1 = 2, so 8 slots. With 2 heroes and maxPerLine 3:
            // max(2, 6) = 6, 6 % 3 = 0, so 6 slots.
            int slotCount = Mathf.Max(heros.Count, BASE_RESERVE_COUNT);
            if (slotCount % grideReserveHeros.maxPerLine > 0)
            {
                int rows = 1 + (slotCount / grideReserveHeros.maxPerLine);
                slotCount = grideReserveHeros.maxPerLine * rows;
            }

            for (int i = 0; i < slotCount; i++)
            {
                UIBattlePlayerHeroInfo current = null;
                if (i < heros.Count) {
                    current = heros[i];
                    // Reserve heroes whose status is Invalid or Dead are shown but cannot be
                    // clicked.
                    this.CreateUIHeroItem(current, tableItemPrefab, grideReserveHeros.gameObject, true
                        , current.status != HeroItemStatus.Invalid && current.status != HeroItemStatus.Dead
                        , true, current.status,false);
                }
                else {
                    this.CreateUIHeroItem(null, tableItemPrefab, grideReserveHeros.gameObject, true
                        , false
                        , false, HeroItemStatus.Empty, false);
                }
            }
        }
        // Layout is deferred with a zero-delay Invoke, the same way as the selected grid's
        // Reposition.
        Invoke("FilterAndSortItems", 0);
    }

    GameObject CreateUIHeroItem(UIBattlePlayerHeroInfo h, GameObject prefab, GameObject root, 
        bool isReserver, bool clickable, bool pressable, HeroItemStatus status, bool iconIs3D = false)
    {

        GameObject go = SnapshotUtility.CreateUIHeroItem(h, prefab, root, isReserver, clickable, pressable, status, iconIs3D);
		// Empty slots get no GameButton. Hero slots get "EditTeamSelect_<id>" or
		// "EditTeamRelease_<id>", which the click handlers then check.
		if (h != null)
		{
			var btn = go.AddComponent<GameButton>();
			string type = isReserver ? "Select" : "Release";
			btn.ScriptAwake(string.Format("EditTeam{0}_{1}", type, h.id));
		}
        return go;
    }

    void HandleTroopSelectedChanged(string heroID, bool selected)
    {
        if (grideReserveHeros != null)
        {
            UIBattlePlayerHeroItem[] comps = grideReserveHeros.GetComponentsInChildren<UIBattlePlayerHeroItem>();
            foreach (UIBattlePlayerHeroItem item in comps)
            {
                // Every reserve item with this id becomes clickable and shows Selected or Common
                // depending on the new state.
                if (item.heroID == heroID)
                {
                    item.SetClickable(true);
					item.SetStatus(selected ? HeroItemStatus.Selected : HeroItemStatus.Common);
                }
            }
        }

        if (m_infoProvider == null)
            return;

        // Selection changes the team, so the selected row and the power label are rebuilt without
        // rebuilding the reserves.
        CreateSelected(m_infoProvider.GetSelectedHeros());
        SetBaseInfo();
    }

    void FilterAndSortItems()
    {
        if (grideReserveHeros == null)
            return;

        grideReserveHeros.Reposition();

        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }

    void HandleHeroListUpdate()
    {
        SetContent();
    }

    #region IGameScreen

    public void OnVisibleWithoutTransition()
    {
        
    }

    public bool BeginTransitionIn()
    {
        return false;
    }

    public bool BeginTransitionOut()
    {
        return false;
    }

    #endregion

}
