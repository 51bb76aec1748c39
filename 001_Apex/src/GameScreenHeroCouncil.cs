/*
 * Shows a scrollable grid of heroes that the player can summon or select, fed by an
 * ICouncilInfoProvider that arrives through PassbyObject. Setting the provider subscribes to its
 * summon and force-update events and starts a refresh. The refresh is deferred: SetContent
 * schedules BeginRefreshContent, which runs RefreshContentProcess as a coroutine. That coroutine
 * rebuilds the item objects, then filters, sorts and repositions them. FilterAndSort also stores
 * the ordered hero ids in m_sortedAllHeroes, which OnButtonSelectClicked hands to the player
 * snapshot.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameScreenHeroCouncil : MonoBehaviour, IGameScreen
{
	public GameObject itemPrefab;
	public UIGrid gridItems;
	public UIScrollView scrollView;
    public UIButton buttonReturn;

	private ICouncilInfoProvider m_infoProvider;

    private List<string> m_sortedAllHeroes;
	
	void Awake()
	{
		if(buttonReturn != null)
		{
			EventDelegate.Add(buttonReturn.onClick, OnButtonCloseClicked);
		}
	}

	/// <summary>
	/// Unsubscribes and drops the provider only while GameUI reports itself visible, so the next
	/// PassbyObject starts from a fresh subscription.
	/// </summary>
	void OnDisable()
	{
		if(!GameUI.IsVisible) return;

		if(m_infoProvider != null)
		{
			m_infoProvider.onHeroSummoned -= HandleOnHeroSummoned;
			m_infoProvider.onForceUpdate -= HandleOnForceUpdate;
			m_infoProvider = null;
		}
	}

	void HandleOnSortChanged()
	{
		StartCoroutine("FilterAndSortItemsProcess");
	}
	
	public void OnButtonCloseClicked()
	{
		if(ButtonMgr.Instance.NotifyButtonActivate("ExitHeroTemple"))
		m_infoProvider.TurnBack();
	}

	public void OnButtonInventoryClicked()
	{
		m_infoProvider.OpenInventory();
	}
	
	void OnButtonSummonClicked(string id)
	{
		if(m_infoProvider == null) return;
        if (ButtonMgr.Instance.NotifyButtonActivate("HeroTempleSelect_" + id))
		m_infoProvider.SummonHero(id);
	}

	/// <summary>
	/// Reuses the shared PlayerSnapshot or creates one for the local player, then gives it the
	/// sorted id list before switching, so the snapshot can step through heroes in grid order.
	/// </summary>
	void OnButtonSelectClicked(string id)
	{
        if (m_sortedAllHeroes == null) return;
        if (!ButtonMgr.Instance.NotifyButtonActivate("HeroTempleSelect_" + id)) return;

        var snapshot = GameUI.Common.PlayerInfoProvider as PlayerSnapshot;
        if (snapshot == null)
        {
            snapshot = new PlayerSnapshot(PlayerMgr.Instance.GetLocalPlayer(), false);
            GameUI.Common.PlayerInfoProvider = snapshot;
        }
        snapshot.SetHeroes(m_sortedAllHeroes);
        snapshot.SwitchToHero(id, true);
	}
	
	void HandleOnHeroSummoned(UIHeroSummonedInfo info)
	{
		GameUI.OpenDialog("HeroSummoned", info, "screen_herocouncil_hero_summoned");
		// Waits one second after opening the summon dialog before rebuilding the grid.
		Invoke("SetContent", 1f);
	}
	
	void HandleOnForceUpdate()
	{
		SetContent();
	}
	
	/// <summary>
	/// An Invoke delay of 0 defers the rebuild to a later update instead of running it inside the
	/// caller, such as the PassbyObject setter or an event handler.
	/// </summary>
	void SetContent()
	{
		Invoke("BeginRefreshContent", 0f);
	}
	
	void BeginRefreshContent()
	{
		// StartCoroutine cannot start on an inactive object, so the refresh is skipped while the
		// screen's object is disabled.
		if(gameObject.activeSelf)
			StartCoroutine("RefreshContentProcess");
	}
	
	IEnumerator RefreshContentProcess()
	{
		// Reuses the provider's list when it has one, clearing it first so heroes from the last
		// refresh are not added twice; otherwise a new local list is filled. Unlocked heroes go in
		// first, then locked ones.
		var ctx = m_infoProvider.heroesToSummon;
		// get all heroes
		if(ctx != null)
		{
			ctx.Clear();
		}
		else
		{
			ctx = new List<UIHeroCouncilInfo>();
		}

		// Collect all summonable heroes
		foreach(var info in m_infoProvider.GetUnlockedHeroes())
			ctx.Add(info);
		
		// Add all locked (unknown) heroes
		foreach(var info in m_infoProvider.GetLockedHeroes())
			ctx.Add(info);

        // Old items are removed from the grid before the new ones are added.
        CreateItems(ctx);

        // Waiting for the end of the frame lets the newly added children settle before they are
        // filtered, reordered and repositioned.
        yield return new WaitForEndOfFrame();

        if (gridItems != null)
        {
            m_sortedAllHeroes = FilterAndSort(gridItems.transform);
            gridItems.Reposition();
        }
        // after everything re-positioned,
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }

	void CreateItems(ICollection<UIHeroCouncilInfo> heroes)
	{
		if(gridItems == null) return;

		var root = gridItems.transform;
		// Walks the children backwards because each detached child leaves the list at once, which
		// would shift the indexes of a forward loop. Only objects carrying a UIHeroCouncilListItem
		// are removed. Detaching matters because Destroy takes effect later, and a child still
		// attached would count in the grid's layout.
		for(int i = root.childCount - 1; i >= 0; i--)
		{
			var child = root.GetChild(i);
			if(child.GetComponent<UIHeroCouncilListItem>() == null) continue;
			child.parent = null;
			Destroy(child.gameObject);
		}

		foreach(var hero in heroes)
		{
			CreateItem(hero);
		}
	}

	GameObject CreateItem(UIHeroCouncilInfo hero)
	{
		if(itemPrefab == null) return null;
		
		var item = NGUITools.AddChild(gridItems.gameObject, itemPrefab);
		item.name = "council_item_" + hero.id;

		var script = item.GetComponent<UIHeroCouncilListItem>();
		if(script != null)
		{
			script.SetInfo(hero);
			// Each item gets a GameButton keyed "HeroTempleSelect_" plus its id, the same key the
			// click handlers pass to ButtonMgr.
			var btn = item.AddComponent<GameButton>();
			btn.ScriptAwake("HeroTempleSelect_" + hero.id);
		}

		return item;
	}

	IEnumerator FilterAndSortItemsProcess()
	{
		if(gridItems != null)
		{
            m_sortedAllHeroes = FilterAndSort(gridItems.transform);
			gridItems.Reposition();
		}
		// Wait for GetChild becomes useable
		yield return new WaitForEndOfFrame();
		
		// after everything re-positioned,
		if(scrollView != null)
		{
			scrollView.ResetPosition();
		}
	}

    /// <summary>
    /// Children with no list item, or that fail Filter, are hidden. The rest are shown, sorted and
    /// returned as ids. For example, with three shown heroes where one is locked, cannot be
    /// summoned and has stoneCurrent 0, the grid shows three items but only two ids are returned.
    /// </summary>
    public List<string> FilterAndSort(Transform itemRoot)
	{
        var ids = new List<string>();
		var filtered = new List<UIHeroCouncilListItem>();
		var cnt = itemRoot.childCount;
        for (int i = 0; i < cnt; i++)
        {
            var child = itemRoot.GetChild(i);
            var listItem = child.GetComponent<UIHeroCouncilListItem>();

            if (listItem == null)
            {
                NGUITools.SetActive(child.gameObject, false);
            }
            else
            {
                if (!Filter(listItem))
                {
                    NGUITools.SetActive(child.gameObject, false);
                }
                else
                {
                    NGUITools.SetActive(child.gameObject, true);
                    filtered.Add(listItem);
                }
            }
        }

        if (m_sortComparer != null)
        {
            filtered.Sort(m_sortComparer);
            // We have to do this in two phases in case Transform.GetChild() changed while enumerating.
            foreach (var listItem in filtered)
            {
                listItem.transform.parent = null;
            }
            foreach (var listItem in filtered)
            {
                listItem.transform.parent = itemRoot;
            }
        }

        foreach (var listItem in filtered)
        {
            var locked = listItem.Info as UIHeroCouncilInfoLocked;
            if ((locked != null) && (!locked.CanBeSummoned) && (locked.stoneCurrent == 0))
            {
                // skip not available
                continue;
            }
            ids.Add(listItem.Info.id);
        }

        return ids;
	}

	IComparer<UIHeroCouncilListItem> m_sortComparer = new UIHeroCouncilListItemSorterLevel(false);
	
	net.velmevel.proto.UnitType m_filterMask;
	
	bool Filter(UIHeroCouncilListItem item)
	{
		// A mask left at the enum's default value lets every item through; any other value keeps
		// only items of exactly that unit type.
		if(m_filterMask == default(net.velmevel.proto.UnitType)) return true;
		return m_filterMask == item.Info.unitType;
	}
	
	public object PassbyObject
    {
        set
        {
			// Unsubscribes from the previous provider before replacing it, so handlers are not
			// attached twice. If the new value is not an ICouncilInfoProvider, the field stays
			// null and no refresh is scheduled.
			if(m_infoProvider != null)
			{
				m_infoProvider.onHeroSummoned -= HandleOnHeroSummoned;
				m_infoProvider.onForceUpdate -= HandleOnForceUpdate;
			}

            m_infoProvider = value as ICouncilInfoProvider;
            if (m_infoProvider == null)
            {
                Debug.LogError("Passby of screen \"HeroCouncil\" should implement ICouncilInfoProvider");
                return;
            }

			if(m_infoProvider != null)
			{
				m_infoProvider.onHeroSummoned += HandleOnHeroSummoned;
				m_infoProvider.onForceUpdate += HandleOnForceUpdate;
			}

            SetContent();
        }
    }

    public void OnVisibleWithoutTransition(){}
    public bool BeginTransitionIn()
    {
        return false;
    }
    public bool BeginTransitionOut()
    {
        return false;
    }
}
