/*
 * Pop-up for choosing an alliance logo. SetInfo stores the default index and builds one toggle row
 * per non-negative index, with the matching row starting active. Each toggle change runs
 * LogoSelect, which keeps the index of the toggle that turned on. Closing sends the chosen index
 * up the hierarchy as HandleLogoSelect and hides the panel, so the parent gets the choice only on
 * close.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIAllianceLogoSelectPopPanel : MonoBehaviour
{
	public UIGrid				allianceRoot;
	public UIScrollView			scrollView;
	public GameObject			itemPrefab;

	public UIButton				btnClose;

	private int 				m_logoIndex;

	private void Awake()
	{
		if (btnClose != null)
			EventDelegate.Add(btnClose.onClick, new EventDelegate.Callback(HandleBtnCloseClick));
	}

	private void HandleBtnCloseClick()
	{
		SendMessageUpwards("HandleLogoSelect", m_logoIndex, SendMessageOptions.DontRequireReceiver);
		NGUITools.SetActive(gameObject, false);
	}

	public void SetInfo(int defaultIndex, ICollection<int> logoList)
	{
		// Must be set before CreatItems, because each row's startsActive is compared against it.
		m_logoIndex = defaultIndex;
		CreatItems(logoList);
	}

	private void LogoSelect()
	{
		// onChange fires for toggles turning off as well; only the toggle turning on updates the
		// choice.
		if (!UIToggle.current.value)
			return;

		UIAllianceLogoSelectHelper helper = UIToggle.current.GetComponent<UIAllianceLogoSelectHelper>();

		if (helper == null || helper.iconIndex == m_logoIndex)
			return;

		m_logoIndex = helper.iconIndex;
	}

	#region Set Content

	private void CreatItems(ICollection<int> logoList)
	{
		if (allianceRoot != null)
		{
			OUtility.ClearChildren(allianceRoot.transform);
			if (logoList != null)
			{
				foreach (var logoIndex in logoList)
				{
					// Negative indexes are skipped, e.g. the list {-1, 0, 3} yields rows for 0 and
					// 3 only.
					if (logoIndex < 0)	continue;
					CreatAllianceItem(logoIndex);
				}
			}
		}

		Invoke("FilterAndSortItems", 0);
	}

	private UIAllianceLogoSelectHelper CreatAllianceItem(int logoIndex)
	{
		if (itemPrefab == null)	return null;

		var itemObj = NGUITools.AddChild(allianceRoot.gameObject, itemPrefab);
		itemObj.name = itemPrefab.name + logoIndex;

		var helper = itemObj.GetComponent<UIAllianceLogoSelectHelper>();
		if (helper != null)
		{
			helper.SetInfo(logoIndex);

		    if (helper.btnTarget != null)
		    {
		        helper.btnTarget.startsActive = logoIndex == m_logoIndex;
                EventDelegate.Add(helper.btnTarget.onChange, LogoSelect);
		    }
		}

		return helper;
	}

	private void FilterAndSortItems()
	{
		if (allianceRoot == null)	return;
		allianceRoot.Reposition();

		if (scrollView != null)
			scrollView.ResetPosition();
	}
	#endregion
}
