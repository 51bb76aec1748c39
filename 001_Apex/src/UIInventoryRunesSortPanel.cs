/*
 * Drives the rune list's filter-and-sort popup, which has a grid of menu entries for each rune
 * set, a select-all toggle, sort toggles and a show/hide tween. Menu and toggle handlers update
 * the filter state (m_allSet and m_filterSet) or the comparer, and then raise onChanged.
 * FilterAndSort applies the current state to a list root, hiding children that do not match and
 * reordering the rest. SetMenu builds the menu once per component. While the tween runs,
 * m_changing blocks further show/hide requests and disables the toggle button.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIInventoryRunesSortPanel : MonoBehaviour
{
	public GameObject screenOverlay;
	public UITweener tweenerShow;
	public UIButton buttonToggleSort;

    public GameObject runeMenuItemPrefab;
    public UIGrid gridMenus;
    public UIButton selectAll;

    private bool m_changing = false;
	private bool m_visible = false;

    private bool m_init = false;

    /// <summary>
    /// Starts as an empty delegate so NotifyChanged can invoke it without a null check.
    /// </summary>
    public event System.Action onChanged = delegate { };

    private List<string> m_filterSet = new List<string>();
    private string m_sortMethod = "Level Ascending";
    private IComparer<UIRuneListItem> m_sortComparer = new UIRuneLevelSortCategory(true);
    /// <summary>
    /// Keyed by rune set name; each key is added in CreateUIMenuItem.
    /// </summary>
    public Dictionary<string, UIRuneMenuItem> m_fiterItems = new Dictionary<string, UIRuneMenuItem>();

    /// <summary>
    /// While this is true, every rune that has item info passes Filter and m_filterSet is ignored.
    /// </summary>
    private bool m_allSet = true;

    #region private
    private void Awake()
    {
        if (selectAll != null)
        {
            EventDelegate.Add(selectAll.onClick, new EventDelegate.Callback(HandleSelectAll));
        }

        if (buttonToggleSort != null)
		{
			EventDelegate.Add(buttonToggleSort.onClick, new EventDelegate.Callback(OnButtonSortClicked));
		}
    }

    private void HandleSelectAll()
    {
        // Turning select-all off leaves m_filterSet and each menu item's selected flag as they
        // were, so filtering falls back to that explicit set.
        m_allSet = !m_allSet;
        
        ShowSelectAllStats();

        NotifyChanged();
    }

    private void ShowSelectAllStats()
    {
        if (selectAll == null)
        {
            return;
        }
        var checkmark = selectAll.transform.FindChild("checkmark");
        if (checkmark != null)
        {
            NGUITools.SetActive(checkmark.gameObject, m_allSet);
        }

        // Turning select-all on refills m_filterSet with every set key and marks every menu item
        // selected.
        if (m_allSet)
        {
            m_filterSet.Clear();
            foreach (var key in m_fiterItems.Keys)
            {
                m_filterSet.Add(key);
                m_fiterItems[key].selected = true;
            }
        }
    }
    #endregion

    #region public
    public void SetMenu(ICollection<UIRuneSetInfo> RuneSets)
    {
        // Later calls are ignored, so the menu reflects only the first collection of sets passed
        // in.
        if (m_init)
        {
            return;
        }

        m_allSet = true;
        m_init = true;

        if (gridMenus == null)
        {
            return;
        }
        OUtility.ClearChildren(gridMenus.transform);

        m_fiterItems.Clear();

        if (RuneSets != null)
        {
            foreach (var setDef in RuneSets)
            {
                CreateUIMenuItem(setDef, runeMenuItemPrefab, gridMenus.gameObject);
            }
        }

        gridMenus.Reposition();

        ShowSelectAllStats();
    }

    private GameObject CreateUIMenuItem(UIRuneSetInfo setDef, GameObject prefab, GameObject root)
    {
        if (prefab == null)
        {
            return null;
        }

        var obj = NGUITools.AddChild(root, prefab);
        obj.name = prefab.name;
        var item = obj.GetComponent<UIRuneMenuItem>();
        if (item != null)
        {
            item.SetContent(setDef);
        }

        // Dictionary.Add throws if two sets share the same name.
        m_fiterItems.Add(setDef.set, item);

        return obj;
    }

    public void HandleMenuItemClick(string setStr)
    {
        UIRuneMenuItem targetItem;
        if (!m_fiterItems.TryGetValue(setStr, out targetItem))
        {
            return;
        }

        // Reads the item's current selected flag and mirrors it into m_filterSet, keeping each set
        // name there at most once.
        bool select = targetItem.selected;
        if (select)
        {
            if (!m_filterSet.Contains(setStr))
            {
                m_filterSet.Add(setStr);
            }
        }
        else
        {
            if (m_filterSet.Contains(setStr))
            {
                m_filterSet.Remove(setStr);
            }
        }
        // Any single menu click turns select-all off, so Filter starts using m_filterSet.
        m_allSet = false;
        ShowSelectAllStats();

        NotifyChanged();
    }

    #region  panel show/hide
    void Show()
	{
        if (m_changing)
        {
            return;
        }

        if (m_visible)
        {
            return;
        }

        // Set before the tween starts so the toggle button stays disabled until ShowCompleted runs
        // after the tween's duration.
        m_changing = true;
        UpdateButtonToggleSort();

        if (tweenerShow != null)
		{
            tweenerShow.PlayForward();
            tweenerShow.ResetToBeginning();
			Invoke("ShowCompleted", tweenerShow.duration); 
		}
		else
		{
			ShowCompleted();
		}

		// The overlay appears at the start of showing but is hidden only in HideCompleted, after
		// the reverse tween.
		NGUITools.SetActive(screenOverlay, true);
    }

    void ShowCompleted()
	{
        m_changing = false;
		m_visible = true;
        UpdateButtonToggleSort();
    }

    void Hide()
	{
        if (m_changing)
        {
            return;
        }

        if (!m_visible)
        {
            return;
        }

        m_changing = true;
        UpdateButtonToggleSort();

        if (tweenerShow != null)
		{			
            tweenerShow.PlayReverse();
            tweenerShow.ResetToBeginning();
			Invoke("HideCompleted", tweenerShow.duration); 
		}
		else
		{
			HideCompleted();
		}
	}
	
	void HideCompleted()
	{
		NGUITools.SetActive(screenOverlay, false);
		m_changing = false;
		m_visible = false;
		UpdateButtonToggleSort();
	}

	void UpdateButtonToggleSort()
	{
		if(buttonToggleSort == null)
		{
			return;
		}
		buttonToggleSort.isEnabled = !m_changing;
	}
    #endregion

	public void OnSorterChanged()
	{
		// Toggle groups also fire for the toggle being switched off; only the newly checked toggle
		// is handled.
		if(!UIToggle.current.value)
		{
			return;
		}
		
		var sorter = UIToggle.current.GetComponent<UIHeroCouncilSorter>();
		if(sorter == null || string.IsNullOrEmpty(sorter.sortMethod) || m_sortMethod == sorter.sortMethod)
		{
			return;
		}

        switch (sorter.sortMethod)
        {
            case "Level Ascending":
                m_sortComparer = new UIRuneLevelSortCategory(true);
                break;
            case "Level Descending":
                m_sortComparer = new UIRuneLevelSortCategory(false);
                break;
            case "Stars Ascending":
                m_sortComparer = new UIRuneStarSortCategory(true);
                break;
            case "Stars Descending":
                m_sortComparer = new UIRuneStarSortCategory(false);
                break;
            // An unknown method falls back to level ascending, but its name is still stored in
            // m_sortMethod.
            default:
                m_sortComparer = new UIRuneLevelSortCategory(true);
                break;
        }

		m_sortMethod = sorter.sortMethod;


        NotifyChanged();
    }
	
	public void OnButtonSortClicked()
	{
		if(m_visible)
		{
			Hide();
		}
		else
		{
			Show();
		}
	}

    void NotifyChanged()
    {
        onChanged();
    }
	
	// sorting scroll panel items
	public void FilterAndSort(Transform itemRoot)
	{
		// collect all items			
		var items = new List<UIRuneListItem>();
		// Children that lack a UIRuneListItem or fail the filter are hidden; the rest are shown
		// and collected.
		for(int i = 0; i < itemRoot.childCount; i++)
		{
			var t = itemRoot.GetChild(i);
			var item = t.GetComponent<UIRuneListItem>();
            if (item == null)
		    {
		        NGUITools.SetActive(t.gameObject, false);
                continue;
		    }

            if (!Filter(item))
            {
                NGUITools.SetActive(t.gameObject, false);
                continue;
            }

            NGUITools.SetActive(t.gameObject, true);
			items.Add(item);
		}
		
		if(m_sortComparer != null)
        {
            // sort them
            items.Sort(m_sortComparer);
            foreach (var item in items)
            {
                // Detaching and then re-attaching moves each transform to the end of the child
                // list, so after the loop the shown items sit in sorted order after any hidden
                // ones.
                item.transform.parent = null;
                item.transform.parent = itemRoot;
            }
        }
	}

    bool Filter(UIRuneListItem item)
    {
        if(item.itemInfo == null)
        {
            return false;
        }

        if(m_allSet)
        {
            return true;
        }

        // Without select-all, a rune passes only if its set name is in m_filterSet; an empty set
        // hides every rune.
        return m_filterSet.Contains(item.itemInfo.setInfo.set);
    }
	#endregion
}
