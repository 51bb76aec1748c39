/*
 * Daily reward calendar. A fixed set of reward slots is built once from a prefab, then filled from
 * an IDailyRewardInfoProvider with the reset countdown and the item info for each day. When the
 * screen becomes visible, a one-second timer claims every slot that is ready, and one second after
 * any claim the provider is told through NotifyLastClaimed. Disabling the screen cancels both
 * pending timers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameScreenDailyReward : MonoBehaviour, IGameScreen {
	public UIButton btnConfirm;
	public UILabel tipLabel;
	public Transform itemRoot;
	public GameObject itemPrefab;

	public UIDailyRewardItem[] items;
	public int rewardItemMax = 28;

	private bool m_init = false;

	private IDailyRewardInfoProvider m_infoProvider;

	private void Init() {
		// m_init keeps the slots and the confirm listener from being created twice when
		// PassbyObject is set again.
		if(m_init) {
			return;
		}

		InitItems();

		if(btnConfirm != null) {
			EventDelegate.Add(btnConfirm.onClick, HandleOnReturn);
		}

		m_init = true;
	}

	private void HandleOnReturn() {
		if(m_infoProvider != null) {
			m_infoProvider.TurnBack();
		}
	}

	void InitItems() {
		if(itemRoot == null) {
			return;
		}
		
		OUtility.ClearChildren(itemRoot);
		
		int n = rewardItemMax;
		items = new UIDailyRewardItem[n];
		for(int i = 0; i < n; i++) {
			int j = i;
			GameObject go = NGUITools.AddChild(itemRoot.gameObject, itemPrefab);
			// Children are named by day, so i = 0 gives "1th".
			go.gameObject.name = (i + 1).ToString() + "th";
			items[j] = go.AddMissingComponent<UIDailyRewardItem>();
			items[j].Init();
		}
		
		UIGrid grid = itemRoot.GetComponent<UIGrid>();
		if(grid == null) {
			return;
		}
		grid.hideInactive = true;
		grid.enabled = true;
		grid.repositionNow = true;
	}

	void SetContent() {
		if(tipLabel.text != null && m_infoProvider != null) {
			tipLabel.text = string.Format(UIUtility.GetLocal("DAILY/RESET_IN_DAYS"), m_infoProvider.ResetLeftTime());
		}

		if(m_infoProvider != null && items != null) {
			IList<UIDailyRewardItemInfo> list = m_infoProvider.GetItems();

			if(list != null) {
				// Slots past the end of the provider list keep their earlier state; with 28 slots
				// and 20 entries, slots 20 to 27 are untouched.
				for(int i = 0; i < items.Length; i++) {
					if(i >= list.Count) {
						continue;
					}

					if(items[i] == null || list[i] == null) {
						continue;
					}

					items[i].SetInfo(list[i]);
				}
			}
		}
	}

	void ClaimGet() {
		bool claimed = false;
		foreach(UIDailyRewardItem item in items) {
			if(item == null || !item.IsReadyClaimed()) {
				continue;
			}
			claimed = true;
			item.Claim();
		}

		// NotifyLastClaimed is sent once per ClaimGet call, however many slots were claimed, and
		// not at all when none were ready.
		if(claimed) {
			Invoke("ConfirmClaimGet", 1.0f);
		}
	}

	void ConfirmClaimGet() {
		if(m_infoProvider != null) {
			m_infoProvider.NotifyLastClaimed();
		}
	}
	
	void OnDisable() {
		CancelInvoke("ClaimGet");
		CancelInvoke("ConfirmClaimGet");
	}

	public object PassbyObject {
		set {
			Init();
			m_infoProvider = value as IDailyRewardInfoProvider;
			if(m_infoProvider == null) {
				return;
			}
			
			SetContent();
		}
	}
		
	public bool BeginTransitionIn() {
		return false;
	}
	
	public bool BeginTransitionOut() {
		return false;
	}
	
	public void OnVisibleWithoutTransition() {
		// Cancelling first stops repeated calls from stacking several pending claims.
		CancelInvoke("ClaimGet");
		Invoke("ClaimGet", 1.0f);
	}
}
