/*
 * List of alliances to join. CreatItems clears the grid, adds one UIAllianceListItem row per
 * non-null info, then repositions the grid and resets the scroll through an Invoke with delay 0. A
 * row whose prefab lacks the component, or whose SetContent returns false, is removed from the
 * grid and destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIAllianceJoinView : MonoBehaviour
{
	public UIGrid				allianceRoot;
	public UIScrollView			scrollView;
	public GameObject			itemPrefab;

	#region Set Content

	public void CreatItems(ICollection<UIAllianceItemBaseInfo> listItems)
	{
		if (allianceRoot != null)
		{
			OUtility.ClearChildren(allianceRoot.transform);
			if (listItems != null)
			{
				foreach (var allianceItemInfo in listItems)
				{
					if (allianceItemInfo == null)	continue;
					CreatAllianceItem(allianceItemInfo);
				}
			}
		}

		Invoke("FilterAndSortItems", 0);
	}

	private UIAllianceListItem CreatAllianceItem(UIAllianceItemBaseInfo allianceItemInfo)
	{
		if (itemPrefab == null)	return null;

		var itemObj = NGUITools.AddChild(allianceRoot.gameObject, itemPrefab);
		// The alliance id is appended to the row name, e.g. prefab "Item" with id "42" gives
		// "Item42".
		itemObj.name = itemPrefab.name + allianceItemInfo.allianceId;
		var item = itemObj.GetComponent<UIAllianceListItem>();
		if (item == null || !item.SetContent(allianceItemInfo))
		{
			// Failed rows are detached from the grid and destroyed.
			allianceRoot.RemoveChild(itemObj.transform);
			NGUITools.Destroy(itemObj);
			return null;
		}

		return item;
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
