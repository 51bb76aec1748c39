/*
 * Runs the slide-out sort and filter panel for the hero council list. A toggle button slides the
 * panel in or out through a tweener, and m_changing blocks further clicks until the tween's
 * duration has passed. Sort and filter toggles store a comparer and a unit type, then raise
 * onChanged. FilterAndSort applies the stored choice to the children of a list root: it hides
 * filtered items, reorders the shown ones, and returns the ids of items whose info is
 * UIHeroCouncilInfoUnlocked.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;

public class UIPanelHeroCouncilSortPanel : MonoBehaviour
{
    public GameObject screenOverlay;
    public UITweener tweenerShow;
    public UIButton buttonToggleSort;

    /// <summary>
    /// Starts as an empty delegate, so NotifyChanged can invoke it without a null check even when
    /// nothing has subscribed.
    /// </summary>
    public event System.Action onChanged = delegate { };

    /// <summary>
    /// True while a show or hide tween runs; Show and Hide ignore calls until the matching
    /// Completed method clears it.
    /// </summary>
    private bool m_changing = false;
    private bool m_visible = false;

    /// <summary>
    /// Kept in step with m_sortComparer so that choosing the current sort again is a no-op; both
    /// defaults describe the same level-descending order.
    /// </summary>
    private string m_sortMethod = "Level Descending";
    private net.velmevel.proto.UnitType m_filterMask;
    private IComparer<UIHeroCouncilListItem> m_sortComparer =
        new UIHeroCouncilListItemSorterLevel(false);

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

        m_changing = true;

        UpdateButtonToggleSort();

        if (tweenerShow != null)
        {
            tweenerShow.PlayForward();
            // Rewinds the tween just started, so it plays from its beginning rather than from
            // where an earlier run stopped.
            tweenerShow.ResetToBeginning();
            // Completion is timed by invoking the method by name after the tween's duration; with
            // no tweener the state flips at once.
            Invoke("ShowCompleted", tweenerShow.duration);
        }
        else
        {
            ShowCompleted();
        }

        // The overlay turns on at the start of showing, while Hide removes it only after its tween
        // ends.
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

    /// <summary>
    /// The toggle button stays disabled while m_changing is set, so it cannot start a second
    /// transition mid-tween.
    /// </summary>
    void UpdateButtonToggleSort()
    {
        if (buttonToggleSort == null)
        {
            return;
        }

        buttonToggleSort.isEnabled = !m_changing;
    }

    public void OnSorterChanged()
    {
        UIToggle toggle = UIToggle.current;

        // Toggles in a group also fire for the one switched off; only the newly selected toggle is
        // handled.
        if (!toggle.value)
        {
            return;
        }

        UIHeroCouncilSorter sorter = toggle.GetComponent<UIHeroCouncilSorter>();

        if (sorter == null ||
            string.IsNullOrEmpty(sorter.sortMethod) ||
            m_sortMethod == sorter.sortMethod)
        {
            return;
        }

        IComparer<UIHeroCouncilListItem> comparer;
        switch (sorter.sortMethod)
        {
            case "Level Ascending":
                comparer = new UIHeroCouncilListItemSorterLevel(true);
                break;
            case "Level Descending":
                comparer = new UIHeroCouncilListItemSorterLevel(false);
                break;
            case "Stars Ascending":
                comparer = new UIHeroCouncilListItemSorterStar(true);
                break;
            case "Stars Descending":
                comparer = new UIHeroCouncilListItemSorterStar(false);
                break;
            case "Quality Ascending":
                comparer = new UIHeroCouncilListItemSorterQuality(true);
                break;
            case "Quality Descending":
                comparer = new UIHeroCouncilListItemSorterQuality(false);
                break;
            // An unknown method falls back to level descending, yet m_sortMethod still records the
            // unknown name.
            default:
                comparer = new UIHeroCouncilListItemSorterLevel(false);
                break;
        }

        m_sortComparer = comparer;

        m_sortMethod = sorter.sortMethod;

        NotifyChanged();
    }

    public void OnFilterChanged()
    {
        net.velmevel.proto.UnitType filterMask = m_filterMask;

        UIHeroCouncilFilter filter = UIToggle.current.GetComponent<UIHeroCouncilFilter>();
        bool toggled = UIToggle.current.value;

        // Only a toggle turning on changes the filter; switching one off leaves the stored type as
        // it was.
        if (toggled)
        {
            if (filter.type != filterMask)
            {
                m_filterMask = filter.type;
                NotifyChanged();
            }
        }
    }

    public void OnButtonSortClicked()
    {
        if (m_visible)
        {
            Hide();
        }
        else
        {
            Show();
        }
    }

    private void NotifyChanged()
    {
        onChanged();
    }

    public List<string> FilterAndSort(Transform itemRoot)
    {
        List<string> listUnit = new List<string>();

        List<UIHeroCouncilListItem> lockedItems = new List<UIHeroCouncilListItem>();
        List<UIHeroCouncilListItem> shownItems = new List<UIHeroCouncilListItem>();

        for (int i = 0; i < itemRoot.childCount; ++i)
        {
            Transform child = itemRoot.GetChild(i);
            UIHeroCouncilListItem item = child.GetComponent<UIHeroCouncilListItem>();

            // no item
            if (item == null)
            {
                NGUITools.SetActive(child.gameObject, false);
                continue;
            }

            // Collected before filtering, so the returned ids include items the filter hides.
            if ((item.Info is UIHeroCouncilInfoUnlocked))
            {
                lockedItems.Add(item);
            }

            // hide filtered out
            if (!Filter(item))
            {
                NGUITools.SetActive(child.gameObject, false);
            }
            else
            {
                NGUITools.SetActive(child.gameObject, true);
                shownItems.Add(item);
            }
        }

        if (m_sortComparer != null)
        {
            shownItems.Sort(m_sortComparer);

            lockedItems.Sort(m_sortComparer);

            // Detaching and reattaching moves each transform to the last sibling slot, so after
            // the loop the shown items sit at the end of itemRoot in comparer order; shown B then
            // A, sorted to A, B, end up as the final two children.
            foreach (UIHeroCouncilListItem listItem in shownItems)
            {
                listItem.transform.parent = null;
                listItem.transform.parent = itemRoot;
            }
        }

        // With no comparer these ids keep child order.
        foreach (UIHeroCouncilListItem listItem in lockedItems)
        {
            listUnit.Add((listItem.Info as UIHeroCouncilInfoUnlocked).id);
        }

        return listUnit;
    }

    private bool Filter(UIHeroCouncilListItem item)
    {
        // A value of 0 shows every item; any other value must equal the item's unit type exactly,
        // so only one type is shown.
        return (m_filterMask == 0) || (m_filterMask == item.Info.unitType);
    }
}
