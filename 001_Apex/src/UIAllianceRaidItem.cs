/*
 * Displays one alliance raid chapter row and forwards its button clicks upward. SetContent fills
 * the row from a UIAllianceRaidItemInfo and stores the chapter id. The three click handlers send
 * that id by SendMessageUpwards to whichever ancestor defines the named receiver, and
 * UIAllianceRaidView defines all three. A click sends nothing until SetContent has stored a
 * non-empty id.
 */
using UnityEngine;
public class UIAllianceRaidItem : MonoBehaviour
{

	public Transform bossIcon;
	public UILabel chapterInfo;
	public UIProgressBar progressBar;
	public UILabel progressValue;
	public Transform lockRoot;
	public UILabel unlockCost;
	public UIButton btnUnlock;
	public Transform unlockRoot;
	public UIButton btnLockMask;
	public UIButton btnConfirm;
	public Color lackColor;
	public Color enoughColor;

	/// <summary>
	/// Set by SetContent and used as the payload of each upward message.
	/// </summary>
	private string chapterId;
	// Use this for initialization
	void Awake()
	{
		if (btnConfirm != null)
		{
			EventDelegate.Add(btnConfirm.onClick, HandleBtnConfirmClick);
		}

		if (btnLockMask != null)
		{
			EventDelegate.Add(btnLockMask.onClick, HandleBtnLockMaskClick);
		}

		if (btnUnlock != null)
		{
			EventDelegate.Add(btnUnlock.onClick, HandleBtnUnlockClick);
		}
	}

	void HandleBtnUnlockClick()
	{
		if (!string.IsNullOrEmpty(chapterId))
		{
			// DontRequireReceiver means no error is raised when no ancestor defines the receiver.
			SendMessageUpwards("HandleAllianceRaidUnlock", chapterId, SendMessageOptions.DontRequireReceiver);
		}
	}
	void HandleBtnLockMaskClick()
	{
		if (!string.IsNullOrEmpty(chapterId))
		{
			SendMessageUpwards("HandleAllianceLockMaskClick", chapterId, SendMessageOptions.DontRequireReceiver);
		}
	}

	void HandleBtnConfirmClick()
	{
		if (!string.IsNullOrEmpty(chapterId))
		{
			SendMessageUpwards("HandleAllianceRaidGo", chapterId, SendMessageOptions.DontRequireReceiver);
		}
	}
	/// <summary>
	/// Returns false only for null info, and UIAllianceRaidView then destroys the new row.
	/// </summary>
	public bool SetContent(UIAllianceRaidItemInfo itemInfo, int alliancePoint)
	{
		if (itemInfo == null)
		{
			return false;
		}
		chapterId = itemInfo.chapterId;
		if (bossIcon != null)
		{
			UIUtility.SetImage(bossIcon, itemInfo.bossIcon);
		}
		if (chapterInfo != null)
		{
			chapterInfo.text = UIUtility.GetLocal(itemInfo.chapterName);
		}
		if (lockRoot != null)
		{
			NGUITools.SetActive(lockRoot.gameObject, itemInfo.lockStatus);
		}
		if (unlockRoot != null)
		{
			NGUITools.SetActive(unlockRoot.gameObject, !itemInfo.lockStatus);
		}
		// A locked chapter shows either the unlock button (when unlockable) or the lock mask,
		// never both. An unlocked chapter shows unlockRoot instead.
		if (btnLockMask != null)
		{
			NGUITools.SetActive(btnLockMask.gameObject, itemInfo.lockStatus && !itemInfo.unlockable);
		}
		if (btnUnlock != null)
		{
			NGUITools.SetActive(btnUnlock.gameObject, itemInfo.lockStatus && itemInfo.unlockable);
		}
		if (btnConfirm != null)
		{
			NGUITools.SetActive(btnConfirm.gameObject, itemInfo.goable);
		}

		if (itemInfo.lockStatus)
		{
			if (unlockCost != null)
			{
				unlockCost.text = itemInfo.unlockCost.ToString();
				// Colors the cost by whether it can be paid. For example, cost 300 with 200 points
				// gives lackColor, and cost 200 with 200 points gives enoughColor.
				unlockCost.color = (itemInfo.unlockCost>alliancePoint)?lackColor:enoughColor;
			}
			if (progressValue != null)
			{
				progressValue.text = UIUtility.GetLocal("ALLIANCE/RAID_LOCKED");
			}
			if (progressBar != null)
			{
				progressBar.value = 0f;
			}
		}
		else
		{
			if (progressBar != null)
			{
				progressBar.value = itemInfo.progressValue;
			}
			if (progressValue != null)
			{
				// progressValue is a 0–1 fraction shown as a percentage with one decimal, so 0.456
				// becomes "45.6".
				progressValue.text = (itemInfo.progressValue * 100).ToString("f1");
			}
		}


		return true;
	}
}
