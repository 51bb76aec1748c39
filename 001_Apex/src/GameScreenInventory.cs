/*
 * Shows inventory items and runes together in one grid, filters them by tab, and shows details for
 * the selected entry. A provider arrives through PassbyObject. SetContent then rebuilds the grid:
 * CreateItems adds the item entries and CreateRunes appends the rune entries, and each entry is
 * registered by id in m_itemDict. Filtering runs later through a zero-delay Invoke. After that the
 * tab buttons are refreshed. Ordinary tabs hide grid children through m_itemFilter, while the
 * runes tab hands filtering and sorting to runeSort. Either path ends in SelectFirstItem, and
 * SelectItem then fills infoPanel or runePanel for the chosen entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameScreenInventory : MonoBehaviour, IGameScreen
{
    public GameObject itemPrefab;
    public GameObject stonePrefab;
	public GameObject runeListItemPrefab;
    public UIGrid gridItems;
	public UIScrollView scrollView;
	public UIButton buttonClose;
	public UIInventoryInfoPanel infoPanel;
	public UIRunePopInfoPanel runePanel;
	public UIRuneSellConfirmPanel sellRuneConfirm;
	public UIInventorySellConfirmPopPanel sellItemConfirm;
    public UIInventoryRunesSortPanel runeSort;
    public TabManager tabMgr;

	/// <summary>
	/// Used only to close the screen; PassbyObject accepts a provider that lacks this interface and
	/// leaves this null.
	/// </summary>
	private IInventoryManagerInfo m_manager;
	private IInventoryInfoProvider m_infoProvider;
	private IInventoryItemFilter m_itemFilter;
	/// <summary>
	/// Item ids and rune ids share this one map, so an item and a rune with the same id collide and
	/// AddItemToDict replaces the earlier one.
	/// </summary>
	private Dictionary<string, IUISelectItem> m_itemDict = new Dictionary<string, IUISelectItem>();
	/// <summary>
	/// Reset to null by every rebuild in CreateItems, so SelectItem always starts from no selection
	/// after SetContent.
	/// </summary>
	private IUISelectItem m_selectedItem;

	/// <summary>
	/// While true, FilterAndSortItems routes to HandleRuneFilter, so a deferred refresh keeps the
	/// rune sort instead of the tab category filter.
	/// </summary>
	private bool m_isRune;

    /// <summary>
    /// Start runs once per component, so these handlers are subscribed a single time however often
    /// the screen is re-enabled.
    /// </summary>
    void Start ()
    {
		if(buttonClose != null)
		{
			EventDelegate.Add(buttonClose.onClick, HandleOnButtonCloseClick);
		}

		if(runeSort != null)
		{
			runeSort.onChanged += HandleRuneFilter;
		}
    }

    void OnDisable()
    {
		if(!GameUI.IsVisible)
		{
			return;
		}
    }

	/// <summary>
	/// Clearing the remembered detail stops later item changes from calling NotifyItemUpdate on the
	/// dialog's detail.
	/// </summary>
	private void HandleOnButtonCloseClick()
	{
		if (m_manager != null)
		{
			m_manager.Close();
		}
        m_lastInventoryInfoDetail = null;
    }

    /// <summary>
    /// Remembers the detail it opens so that HandleOnInventoryItemChanged can notify that same
    /// object when the inventory changes.
    /// </summary>
    private void OnButtonInfoClick()
    {
        if (m_infoProvider == null || m_selectedItem == null)
        {
            return;
        }

        UIInventoryItemDetail detailInfo = m_infoProvider.GetInventoryItemDetail(m_selectedItem.Id);
        if (detailInfo != null)
        {
            m_lastInventoryInfoDetail = detailInfo;
            GameUI.OpenDialog("InventoryInfo", detailInfo, "dialog_inventory_btn_info");
        }
    }

    private void OnButtonUseClick()
    {
        if (m_infoProvider == null || m_selectedItem == null) return;
        m_infoProvider.UseInventoryItem(m_selectedItem.Id, null);
    }

    /// <summary>
    /// The runes path drops the category filter and lets runeSort filter and order the grid
    /// children directly, then resets the view and reselects.
    /// </summary>
    private void HandleRuneFilter() 
    {
        NGUITools.SetActive(runeSort.gameObject, true);
		m_itemFilter = null;

        runeSort.FilterAndSort(gridItems.transform);
        gridItems.Reposition();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }

        SelectFirstItem();
    }

    private void UpdateTabButtons()
    {
        if (tabMgr == null)
        {
            return;
        }

        foreach (TabManager.Tab tab in tabMgr.tabs)
        {
            UpdateTabButton(tab);
        }
    }

	/// <summary>
	/// Sets whether a tab can be pressed: "all" is always enabled, "runes" when the provider
	/// returns at least one rune, and a category tab when any grid child passes that category's
	/// filter. For example, if the grid holds only supplies, the relics button is disabled.
	/// </summary>
	private void UpdateTabButton(TabManager.Tab tab)
	{
		if(m_infoProvider == null)
		{
			return;
		}

		// An unrecognised filter name keeps the Hide category and is tested against the grid like
		// the named categories.
		UIInventoryItemCategory category = UIInventoryItemCategory.Hide;
        string filter = tab.filter;

		// The enabled state is set on the button of the tab's off object.
		UIButton button = tab.off.GetComponent<UIButton>();
		if(button == null)
		{
			return;
		}
		switch(filter)
		{
			case "all":
				button.isEnabled = true;
				return;

			case "supplies":
				category = UIInventoryItemCategory.Supplies;
				break;

			case "relics":
				category = UIInventoryItemCategory.Relics;
				break;

			case "elixirs":
				category = UIInventoryItemCategory.Elixirs;
				break;

			case "runes":
				IRuneInfoProvider runeProvider = m_infoProvider.runeInfoProvider;
				// Uses the same rune query as CreateRunes, so the button matches what the grid was
				// built from.
				ICollection<UIRuneItemInfo> runeItems = runeProvider != null ? runeProvider.GetRuneItems(string.Empty) : null;
				button.isEnabled = runeItems != null && runeItems.Count > 0;
				return;
		}

		if(gridItems == null)
		{
			return;
		}
        UIInventoryItemFilterCategory categoryFilter = new UIInventoryItemFilterCategory(category);
		// The scan stops at the first matching child; children are tested whether or not they are
		// currently active.
		for(int i = 0; i < gridItems.transform.childCount; ++i)
		{
			Transform child = gridItems.transform.GetChild(i);
			if(categoryFilter != null && categoryFilter.Filter(child))
			{
				button.isEnabled = true;
				return;
			}
		}
		button.isEnabled = false;
	}

	/// <summary>
	/// Runes return early and leave runeSort visible; every other filter clears the rune mode,
	/// hides runeSort and refilters the grid at once.
	/// </summary>
	private void OnTabFilterChanged(string filter)
    {
        switch (filter)
        {
            case "all":
                m_itemFilter = null;
				break;

			case "supplies":
				m_itemFilter = new UIInventoryItemFilterCategory(UIInventoryItemCategory.Supplies);
				break;

			case "relics":
				m_itemFilter = new UIInventoryItemFilterCategory(UIInventoryItemCategory.Relics);
				break;

			case "elixirs":
				m_itemFilter = new UIInventoryItemFilterCategory(UIInventoryItemCategory.Elixirs);
				break;

			case "runes":
				m_isRune = true;
                HandleRuneFilter();
                return;

			default:
				m_itemFilter = null;
				break;
        }

        // Must be cleared before FilterAndSortItems, or that call would reroute to
        // HandleRuneFilter.
        m_isRune = false;
        NGUITools.SetActive(runeSort.gameObject, false);
		FilterAndSortItems();
    }

	private void HandleRuneListItemClick(string id) 
	{
		SelectItem(id);
	}

    private void OnItemClicked(string id)
    {
        SelectItem(id);
    }

	private void HideInfoPanel()
	{
		if(runePanel != null)
		{
			NGUITools.SetActive(runePanel.gameObject, false);
		}

		if(infoPanel != null)
		{
			NGUITools.SetActive(infoPanel.gameObject, false);
		}
	}

    /// <summary>
    /// An id with no entry gives a null item, which deselects. If the looked-up entry is already
    /// selected, nothing changes, not even the panels. For example, with nothing selected and an
    /// unknown id, both are null and the method returns without hiding the panels. Otherwise both
    /// panels are hidden and the one that matches the entry's type is shown.
    /// </summary>
    private void SelectItem(string id)
    {          
        IUISelectItem curItem;
        m_itemDict.TryGetValue(id, out curItem);
        if (curItem == m_selectedItem)
        {
            return;
        }

        if (m_selectedItem != null)
        {
            m_selectedItem.Selected = false;
        }
        if (curItem != null)
        {
            curItem.Selected = true;
        }
        m_selectedItem = curItem;

		HideInfoPanel();

		if(m_infoProvider == null)
		{
			return;
		}			

        // Inventory items are checked first; a rune entry fails this cast and falls through to the
        // rune panel.
        UIInventoryItem invItem = curItem as UIInventoryItem;
        if (invItem != null && infoPanel != null)
        {
            UIInventoryItemDetail detailInfo = m_infoProvider.GetInventoryItemDetail(id);
            NGUITools.SetActive(infoPanel.gameObject, true);
            infoPanel.SetInfo(detailInfo);
            return;
        }
        
		UIRuneListItem runeItem = curItem as UIRuneListItem;
		if(runeItem != null)
		{
			if(runePanel != null)
			{
				NGUITools.SetActive(runePanel.gameObject, true);
				runePanel.SetContent(runeItem.itemInfo, m_infoProvider.runeInfoProvider);
			}
			return;
		}
    }

    /// <summary>
    /// The detail shown in the InventoryInfo dialog; it is set when that dialog opens and cleared
    /// by the close button.
    /// </summary>
    UIInventoryItemDetail m_lastInventoryInfoDetail;
    /// <summary>
    /// The changed id is not used; any change rebuilds the whole grid.
    /// </summary>
    private void HandleOnInventoryItemChanged(string id)
    {
        if (m_lastInventoryInfoDetail != null)
        {
            m_lastInventoryInfoDetail.NotifyItemUpdate();
        }
        SetContent();
    }

    void HandleOnRuneItemChanged()
    {
        SetContent();
    }

	/// <summary>
	/// Rebuilds everything in a fixed order: hide the panels, recreate the grid entries, defer
	/// filtering, then update the tab buttons. The tab check runs before the deferred filter, so it
	/// sees the freshly built children.
	/// </summary>
	private void SetContent()
	{
		if(m_infoProvider == null)
		{
			return;
		}

		ICollection<UIInventoryItemInfo> itemInfoList = m_infoProvider.GetInventoryItems(null);
		HideInfoPanel();
		CreateItems(itemInfoList);

        // Invoke looks the method up by its name string, so renaming FilterAndSortItems breaks
        // this without a compile error.
        Invoke("FilterAndSortItems", 0f);

        UpdateTabButtons();

        // The snapshot states are cleared when the list is rebuilt on screen, not when a change
        // rebuilds it hidden, which would drop a state another screen left to come back to.
        if (gameObject.activeInHierarchy)
        {
            PlayerSnapshot.states.Clear();
        }
	}

	/// <summary>
	/// Reached only from CreateItems, which SetContent calls only after checking that a provider is
	/// set. It also refreshes the rune sort menu before adding the rune entries.
	/// </summary>
	private void CreateRunes()
	{
		IRuneInfoProvider runeInfoProvider = m_infoProvider.runeInfoProvider;
		if(runeInfoProvider == null)
		{
			return;
		}
		if(runeSort != null)
		{
			runeSort.SetMenu(runeInfoProvider.GetRuneMenu());
		}
		ICollection<UIRuneItemInfo> collection = runeInfoProvider.GetRuneItems(string.Empty);
		if(gridItems == null)
		{
			return;
		}
		if(collection == null)
		{
			return;
		}

		foreach(UIRuneItemInfo runeItem in collection)
		{
			CreateUIRuneListItem(runeItem, runeListItemPrefab, gridItems.gameObject);
		}
	}

	/// <summary>
	/// Rune entries take the prefab's name rather than an id-based name. The entry is registered
	/// even when the component is missing, in which case the map holds null for that id.
	/// </summary>
	private GameObject CreateUIRuneListItem(UIRuneItemInfo runeItem, GameObject prefab, GameObject root)
	{
		if(prefab == null)
		{
			return null;
		}

		GameObject listItem = NGUITools.AddChild(root, prefab);
		listItem.name = prefab.name;

		UIRuneListItem runeListItem = listItem.GetComponent<UIRuneListItem>();
		if(runeListItem != null)
		{
			runeListItem.SetContent(runeItem);
		}

		AddItemToDict(runeItem.id, runeListItem);
		return listItem;
	}

    /// <summary>
    /// The old children, the id map and the selection are cleared together, so no map entry points
    /// to a destroyed child.
    /// </summary>
    private void CreateItems(ICollection<UIInventoryItemInfo> items)
    {
        if (gridItems == null)
        {
            return;
        }

        OUtility.ClearChildren(gridItems.transform);
        m_itemDict.Clear();
        m_selectedItem = null;

        // create children
        foreach(var itemInfo in items)
        {
            CreateItem(itemInfo);
        }

		CreateRunes();
    }

    /// <summary>
    /// The stone prefab is chosen only when the runtime type is exactly UIInventoryItemInfoStone; a
    /// subclass of it gets the normal prefab and sound.
    /// </summary>
    private GameObject CreateItem(UIInventoryItemInfo itemInfo)
    {
        string playSoundName = null;

        GameObject prefab = null;
        if (itemInfo.GetType() == typeof(UIInventoryItemInfoStone))
        {
            prefab = stonePrefab;
            playSoundName = "inventory_item_stone";
        }
        else
        {
            prefab = itemPrefab;
            playSoundName = "inventory_item_normal";
        }

        if (prefab == null)
        {
            return null;
        }

        GameObject item = NGUITools.AddChild(gridItems.gameObject, prefab);
        item.name = "inventry_item_" + itemInfo.id;

        UIInventoryItem invItem = item.GetComponent<UIInventoryItem>();
        invItem.SetInfo(itemInfo, true);

        GameUIPlaySound playSound = item.GetComponent<GameUIPlaySound>();
        if (playSound != null)
        {
            playSound.element = playSoundName;
        }

        AddItemToDict(itemInfo.id, invItem);

        return item;
    }

    /// <summary>
    /// A duplicate id logs an error and destroys the earlier entry's object at once, so the grid no
    /// longer counts it. The new entry then takes the key. For example, a second item "a" removes
    /// the first item "a" from both the map and the grid. A null earlier entry only loses its key.
    /// </summary>
    private void AddItemToDict(string dictKey, IUISelectItem item)
    {
        IUISelectItem replacement;
        if (m_itemDict.TryGetValue(dictKey, out replacement))
        {
            Debug.LogError(string.Format("Item with id=\"{0}\" already exists, replacing with new item.", dictKey));
            m_itemDict.Remove(dictKey);
            if(replacement != null)
            {
                MonoBehaviour m = replacement as MonoBehaviour;
                if(m != null)
                {
                    GameObject.DestroyImmediate(m.gameObject);
                }
            }
        }
        m_itemDict.Add(dictKey, item);
    }

    /// <summary>
    /// Runs through the deferred Invoke after each rebuild and directly after a tab change. It ends
    /// by selecting the first visible entry.
    /// </summary>
    private void FilterAndSortItems()
    {
		if(m_isRune)
		{
			HandleRuneFilter();
			return;
		}

        if (gridItems == null)
        {
            return;
        }

        Filter(gridItems.transform);
        gridItems.enabled = true;
        gridItems.Reposition();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }

        SelectFirstItem();
    }

    /// <summary>
    /// With no filter every child is shown; otherwise only children the filter accepts stay active.
    /// </summary>
    private void Filter(Transform itemRoot)
    {
        for (int i = 0; i < itemRoot.childCount; ++i)
        {
            Transform child = itemRoot.GetChild(i);

            if (m_itemFilter != null && !m_itemFilter.Filter(child))
            {
                NGUITools.SetActive(child.gameObject, false);   
            }
            else
            {
                NGUITools.SetActive(child.gameObject, true);
            }
        }
    }

    /// <summary>
    /// Opens the sell confirmation for the current selection, and hands the provider to the panel
    /// as well.
    /// </summary>
    private void RequestSellItem()
    {
        if (m_infoProvider == null || m_selectedItem == null)
        {
            return;
        }

        if (sellItemConfirm != null)
        {
            NGUITools.SetActive(sellItemConfirm.gameObject, true);
            sellItemConfirm.SetContent(m_infoProvider.GetInventoryItemDetail(m_selectedItem.Id), m_infoProvider);
            return;
        }
    }

	/// <summary>
	/// Works from the given rune id, not from the current selection.
	/// </summary>
	private void RequestSellRune(string id)
	{
		if(m_infoProvider == null || m_infoProvider.runeInfoProvider == null)
		{
			return;
		}

		if(sellRuneConfirm != null)
		{
			NGUITools.SetActive(sellRuneConfirm.gameObject, true);
			sellRuneConfirm.SetContent(m_infoProvider.runeInfoProvider.GetRuneItem(id), m_infoProvider.runeInfoProvider);
			return;
		}
	}

    /// <summary>
    /// Skips children hidden by Filter or runeSort and children without a selectable component.
    /// When none is left, it passes an empty id, which deselects unless an entry has that id.
    /// </summary>
    private void SelectFirstItem()
    {
		if(gridItems == null)
		{
			return;
		}

		int childCount = gridItems.transform.childCount;
        if (childCount <= 0)
        {
            return;
        }

        for (int i = 0; i < childCount; ++i)
        {
            Transform child = gridItems.transform.GetChild(i);
            if (!child.gameObject.activeSelf)
            {
                continue;
            }

            IUISelectItem item = child.GetComponent<IUISelectItem>();
            if (item == null)
            {
                continue;
            }

            SelectItem(item.Id);
			return;
        }

		SelectItem(string.Empty);
    }

    #region IGameScreen

    /// <summary>
    /// The value must implement IInventoryInfoProvider, or it is logged and the old provider stays.
    /// Handlers on the old provider are removed before new ones are added, so setting the same
    /// provider again does not subscribe twice. The grid is built before the new handlers are
    /// attached.
    /// </summary>
    public object PassbyObject
    {
        set
        {
            IInventoryInfoProvider infoProvider = value as IInventoryInfoProvider;
            if (infoProvider == null)
            {
                Debug.LogError("Passby of dialog \"Inventory\" should implement IInventoryInfoProvider");
                return;
            }

            m_manager = value as IInventoryManagerInfo;
            if (m_manager == null)
            {
                Debug.LogError("Passby of dialog \"Inventory\" should implement IInventoryMangerInfo");
            }

            if(m_infoProvider != null)
            {
                m_infoProvider.onInventoryItemChanged -= HandleOnInventoryItemChanged;
                IRuneInfoProvider runeInfoProvider = m_infoProvider.runeInfoProvider;
                if(runeInfoProvider != null)
                {
                    runeInfoProvider.onUpdateRuneItems -= HandleOnRuneItemChanged;
                }
            }

            m_infoProvider = infoProvider;

            SetContent();

            if(m_infoProvider != null)
            {
                m_infoProvider.onInventoryItemChanged += HandleOnInventoryItemChanged;
                IRuneInfoProvider runeInfoProvider = m_infoProvider.runeInfoProvider;
                if(runeInfoProvider != null)
                {
                    runeInfoProvider.onUpdateRuneItems += HandleOnRuneItemChanged;
                }
            }
        }    
    }

    /// <summary>
    /// Rebuilds on every enable; if no provider has been passed yet, SetContent returns at once.
    /// </summary>
    void OnEnable()
    {
        SetContent();
    }

    public void OnVisibleWithoutTransition()
    {
    }

    /// <summary>
    /// Returning false reports that no animated transition was started, unlike the loading screen,
    /// which returns true while its tweener plays.
    /// </summary>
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
