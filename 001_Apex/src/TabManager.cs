/*
 * Drives a set of tabs, each with an on-state object, an off-state object, a content target and a
 * filter string. At Start it hooks the off-state buttons' onClick to OnTabClicked, then selects
 * defaultTabIndex if that index is in range. Selecting a tab shows its on object and target and
 * hides its off object, does the reverse for every other tab, and can send the selected filter up
 * the hierarchy. SwitchToTab lets other code select a tab by index or by filter.
 */
using System;
using UnityEngine;

public class TabManager : MonoBehaviour
{
	[Serializable]
	public class Tab
	{
		public GameObject on;

		public GameObject off;

		public GameObject target;

		public string filter;
	}

	public int defaultTabIndex;

	public TabManager.Tab[] tabs;

	private void Start()
	{
		this.InitTabs();
	}

	private void InitTabs()
	{
		for (int i = 0; i < this.tabs.Length; i++)
		{
			if (this.tabs[i].off != null)
			{
				// Only off objects get the click handler, though FindTab matches either object.
				this.PrepareTabButton(this.tabs[i].off);
			}
		}
		if (this.defaultTabIndex >= 0 && this.defaultTabIndex < this.tabs.Length)
		{
			this.SelectTab(this.tabs[this.defaultTabIndex], true);
		}
	}

	private void PrepareTabButton(GameObject tab)
	{
		UIButton component = tab.GetComponent<UIButton>();
		if (component == null)
		{
			return;
		}
		EventDelegate.Add(component.onClick, new EventDelegate.Callback(this.OnTabClicked));
	}

	private void OnTabClicked()
	{
		// UIButton.current is the button whose click is being handled.
		TabManager.Tab tab = this.FindTab(UIButton.current.gameObject);
		if (tab == null)
		{
			return;
		}
		this.SelectTab(tab, true);
	}

	private TabManager.Tab FindTab(GameObject button)
	{
		for (int i = 0; i < this.tabs.Length; i++)
		{
			TabManager.Tab result = this.tabs[i];
			if (this.tabs[i].on == button)
			{
				return result;
			}
			if (this.tabs[i].off == button)
			{
				return result;
			}
		}
		return null;
	}

	private void SelectTab(TabManager.Tab selected, bool sendMessage)
	{
		for (int i = 0; i < this.tabs.Length; i++)
		{
			TabManager.Tab tab = this.tabs[i];
			// This is a reference comparison; a tab that is not in the array leaves every tab's on
			// object and target hidden.
			bool isSelected = tab == selected;
			if (tab.on != null)
			{
				NGUITools.SetActive(tab.on, isSelected);
			}
			if (tab.off != null)
			{
				NGUITools.SetActive(tab.off, !isSelected);
			}
			if (tab.target != null)
			{
				NGUITools.SetActive(tab.target, isSelected);
			}
		}
		// Sends the filter with SendMessageUpwards under a method name read from j.StringTable;
		// DontRequireReceiver means nothing fails when no ancestor handles it.
		if (selected.filter != null && sendMessage)
		{
			base.SendMessageUpwards(j.StringTable.Get(94295), selected.filter, SendMessageOptions.DontRequireReceiver);
		}
	}

	public void SwitchToTab(int index, bool sendMessage = true)
	{
		if (index < 0 || index >= this.tabs.Length)
		{
			return;
		}
		this.SelectTab(this.tabs[index], sendMessage);
	}

	public void SwitchToTab(string filter, bool sendMessage = true)
	{
		if (string.IsNullOrEmpty(filter))
		{
			return;
		}
		if (this.tabs == null || this.tabs.Length == 0)
		{
			return;
		}
		for (int i = 0; i < this.tabs.Length; i++)
		{
			TabManager.Tab tab = this.tabs[i];
			// When filters repeat, the first match wins; an unknown filter changes nothing.
			if (tab.filter == filter)
			{
				this.SelectTab(tab, sendMessage);
				break;
			}
		}
	}
}
