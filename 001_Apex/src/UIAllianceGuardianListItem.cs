/*
 * One row of the player's own guardian slots. SetContent stores a slot info and shows its state:
 * locked, empty or dispatched, with the hero name, the unlock text and the earned reward. While
 * the stored slot is dispatched, Update ticks about once a second, adds one to the slot's
 * defenseTime and redraws the guarding time and the recall button. Recall clicks and empty-slot
 * clicks go up the hierarchy through SendMessageUpwards as HandleGuardianRecall and
 * HandleOwnGuardianItemClick. ClearInfo drops the stored info, which stops the ticking.
 */
using UnityEngine;

public class UIAllianceGuardianListItem : UIAllianceGuardianListItemBase
{
	private const int UPDATE_INTERVAL = 1;

	public Transform		dispatchTran;
	public UIButton			btnRecall;
	public UILabel			guardingTime;
	public Transform		earnedItem;
	public UILabel          heroName;
	public Transform        lockTran;
	public UILabel          unlockRequirement;
	public Transform        emptyTran;

	public UIButton 		btnTarget;

	private float							m_nextUpdateTime;

	private UIAllianceGuardianOwnItemInfo                   m_ownItem;

	#region UI  Update

	private void Update()
	{
		if (m_ownItem == null || !m_ownItem.isDisPatched)
			return;

		// On a fresh row m_nextUpdateTime is 0, so the first Update on a dispatched slot refreshes
		// at once; after that it waits UPDATE_INTERVAL, e.g. a refresh at Time.time 10.3 schedules
		// the next for 11.3.
		if (m_nextUpdateTime <= Time.time)
		{
			m_nextUpdateTime = Time.time + UPDATE_INTERVAL;

            Refresh();
        }
	}

	private void Refresh()
	{
		// The count lives in the shared info object and goes up by one per refresh, not by the
		// real time that has passed. A frame gap of three seconds still adds only one.
		m_ownItem.defenseTime++;
		if (guardingTime != null)
			guardingTime.text = OUtility.GetFriendlyTimeString(m_ownItem.defenseTime, false);

		// isRecallable is read again on every tick, so the button follows any change in the slot's
		// state while it is shown.
		RefreshRecallable();
	}

	#endregion

	#region    OnClick



	private void Awake()
	{
		if (btnRecall != null)
			EventDelegate.Add(btnRecall.onClick, HandleRecallClick);

		if (btnTarget != null)
			EventDelegate.Add(btnTarget.onClick, HandleBtnTargetClick);
	}

	

	private void HandleRecallClick()
	{
		SendMessageUpwards("HandleGuardianRecall", guardianHeroID, SendMessageOptions.DontRequireReceiver);
	}

	private bool m_targetClickable;
	public int index;
	private void HandleBtnTargetClick()
	{
		// Only slots that were empty when SetContent ran pass the click up; locked or occupied
		// slots ignore the target button.
		if (m_targetClickable)
			SendMessageUpwards("HandleOwnGuardianItemClick", index, SendMessageOptions.DontRequireReceiver);
	}

	#endregion

	public override void ClearInfo()
	{
		base.ClearInfo();
		if (guardingTime != null)
			guardingTime.text = string.Empty;

		if (earnedItem != null)
		{
			var reward = earnedItem.GetComponent<IUIRewardItem>();
			if (reward != null)	reward.SetInfo(null);
			NGUITools.SetActive(earnedItem.gameObject, false);
		}
		
		if (heroName != null)
			heroName.text = string.Empty;

		m_ownItem = null;
	}

	private void OnDisable()
	{
	}
	

	public override bool SetContent(UIAllianceGuardianItemBaseInfo itemInfo)
	{
		m_ownItem = itemInfo as UIAllianceGuardianOwnItemInfo;
		if (m_ownItem == null)
		{
			ClearInfo();
			return false;
		}

		this.index = m_ownItem.index;

		// The clickable flag is taken once here and is not updated by the per-second refresh.
		m_targetClickable = m_ownItem.isEmpty;

		if (heroItem != null)
			heroItem.SetClickable(false);

		if (heroName != null)
			heroName.text = UIUtility.GetLocal(m_ownItem.name, false);
		if (dispatchTran != null)
			NGUITools.SetActive(dispatchTran.gameObject, m_ownItem.isDisPatched);
		if (lockTran != null)
			NGUITools.SetActive(lockTran.gameObject, m_ownItem.isLock);
		if (emptyTran != null)
			NGUITools.SetActive(emptyTran.gameObject, m_ownItem.isEmpty);

		if (m_ownItem.isLock)
		{
			if (unlockRequirement != null)
				unlockRequirement.text = m_ownItem.unLockRequirement;
		}
		else if (m_ownItem.isDisPatched)
		{
			if (earnedItem != null)
			{
				var reward = earnedItem.GetComponent<IUIRewardItem>();
				if (reward != null)
				{
					m_ownItem.earnedItem.context = "guardian";
					reward.SetInfo(m_ownItem.earnedItem);
				}
			}
			RefreshRecallable();

			Debug.Log(string.Format("GuardianDisPatchInfo(index: {0},  defenseTime: {1}, minRequireTime: {2})", index, m_ownItem.defenseTime, m_ownItem.recallableMinTime));
		}

		// base.SetContent(null) calls the virtual ClearInfo, which here is this class's override.
		// It also blanks the name, the reward and the guarding time and sets m_ownItem to null, so
		// Update stops for that row.
		if (string.IsNullOrEmpty(m_ownItem.id))
		{
			base.SetContent(null);
		}
		else
		{
			base.SetContent(itemInfo);
		}

		return true;
	}

	/// <summary>
	/// Reads m_ownItem, so it runs only after SetContent has stored a non-null slot.
	/// </summary>
	private void RefreshRecallable()
	{
		if (btnRecall != null)
			btnRecall.isEnabled = m_ownItem.isRecallable;
	}
}
