/*
 * Fills each UIPvpRankingRotateRewardItem slot from the same index of the passed list, and closes
 * on its close button.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameDialogPvpRankingRewardTips : MonoBehaviour, IGameDialog
{
	public UIPvpRankingRotateRewardItem[] rewardItems;

	public UIButton btnClose;

	private void Awake()
	{
		if (this.btnClose != null)
		{
			EventDelegate.Add(this.btnClose.onClick, new EventDelegate.Callback(this.HandleBtnClose));
		}
	}

	private void HandleBtnClose()
	{
		GameUI.CloseDialog("PvpRankingRewardTips");
	}

	public bool OnOpen(object passby)
	{
		IList<UIPvpRankingRotateRewardInfo> list = passby as IList<UIPvpRankingRotateRewardInfo>;
		if (list == null)
		{
			Debug.LogError("Passby of Dialog \"PvpRankingRewardTips\" should be IList<UIPvpRankingRotateRewardInfo>");
		}
		if (this.rewardItems != null)
		{
			for (int i = 0; i < this.rewardItems.Length; i++)
			{
				UIPvpRankingRotateRewardItem uIPvpRankingRotateRewardItem = this.rewardItems[i];
				if (!(uIPvpRankingRotateRewardItem == null))
				{
					// Slots beyond the list keep their previous content, and so do all slots when
					// the passby is not the expected list.
					if (list != null && list.Count > i)
					{
						uIPvpRankingRotateRewardItem.SetContent(list[i]);
					}
				}
			}
		}
		return false;
	}

	public bool OnClose()
	{
		return false;
	}
}
