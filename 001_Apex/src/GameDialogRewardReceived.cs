/*
 * Reward summary dialog. OnOpen takes a UIChestRewardInfo, shows its gold and point totals, and
 * rebuilds the grid with one prefab instance per reward item. It keeps onConfirmed to run after
 * the Okay button closes the dialog. Grid layout is deferred through a zero-delay Invoke so it
 * runs after the new children are set up.
 */
using System;
using UnityEngine;

public class GameDialogRewardReceived : MonoBehaviour, IGameDialog
{
	public UIButton btnOkay;

	public UILabel goldValue;

	public UILabel pointValue;

	public UIGrid rewardGrid;

	public UIScrollView rewardScrowView;

	public GameObject rewardItemPrefab;

	private Action m_OnConfirmed;

	private void Awake()
	{
		if (this.btnOkay != null)
		{
			EventDelegate.Add(this.btnOkay.onClick, new EventDelegate.Callback(this.HandleBtnOkayClick));
		}
	}

	private void HandleBtnOkayClick()
	{
		GameUI.CloseDialog("RewardReceived");
		if (this.m_OnConfirmed != null)
		{
			this.m_OnConfirmed();
		}
	}

	private void SetContent(UIChestRewardInfo detail)
	{
		if (detail == null)
		{
			return;
		}
		if (this.goldValue != null)
		{
			this.goldValue.text = detail.gold.ToString();
		}
		if (this.pointValue != null)
		{
			this.pointValue.text = detail.tocPoint.ToString();
		}
		if (this.rewardGrid != null)
		{
			// Old reward rows are removed first, so reopening does not stack items from an earlier
			// chest.
			OUtility.ClearChildren(this.rewardGrid.transform);
			foreach (UICombatReward reward in detail.items)
			{
				this.CreateRoundItem(reward);
			}
			// Invoke with delay 0 runs FilterAndSortItems later, not during this call; the method
			// is found by its name string, so renaming it breaks the call.
			base.Invoke("FilterAndSortItems", 0f);
		}
	}

	private void FilterAndSortItems()
	{
		if (this.rewardGrid == null)
		{
			return;
		}
		this.rewardGrid.Reposition();
		if (this.rewardScrowView != null)
		{
			// The scroll view is reset after repositioning so it matches the new layout.
			this.rewardScrowView.ResetPosition();
		}
	}

	private GameObject CreateRoundItem(UICombatReward roundItem)
	{
		if (this.rewardItemPrefab == null)
		{
			// Without a prefab, no rows are created and null is returned.
			return null;
		}
		GameObject item = NGUITools.AddChild(this.rewardGrid.gameObject, this.rewardItemPrefab);
		UIRewardItem rewardItem = item.GetComponent<UIRewardItem>();
		if (rewardItem != null)
		{
			rewardItem.SetContent(roundItem);
		}
		return item;
	}

	public bool OnOpen(object passby)
	{
		UIChestRewardInfo uIChestRewardInfo = passby as UIChestRewardInfo;
		if (uIChestRewardInfo == null)
		{
			Debug.LogError("Passby of dialog \"InventoryInfo\" should be UIInventoryItemDetail");
			return false;
		}
		this.SetContent(uIChestRewardInfo);
		// Stored after SetContent; each open replaces the callback, which may be null.
		this.m_OnConfirmed = uIChestRewardInfo.onConfirmed;
		return false;
	}

	public bool OnClose()
	{
		return false;
	}
}
