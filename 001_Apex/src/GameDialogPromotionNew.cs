/*
 * Newer promotion dialog driven by a UIPromotionPackagesInfo passed to OnOpen. It fills the title
 * and each GameDialogStorePackage slot, redraws whenever the info's onDataRefresh fires, and
 * closes itself when an optional end timer runs out. Reopening first detaches from the previous
 * info, so only one info object drives the dialog at a time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIPromotionPackagesInfo
{
	/// <summary>
	/// Starts as an empty delegate, so TriggerRefresh can invoke it with no subscribers.
	/// </summary>
	public event Action onDataRefresh = delegate
	{
	};

	public void TriggerRefresh()
	{
		this.onDataRefresh();
	}

	public string title;

	public IList<UIStoreItemPremiumDetail> packages;

	/// <summary>
	/// Countdown length handed to GameTimer; a negative value means no countdown, and Update sets
	/// it back to -1 once the timer expires.
	/// </summary>
	public int endTimer = -1;
}
public class GameDialogPromotionNew : MonoBehaviour, IGameDialog
{
	public UILabel title;

	public UIButton BtnClose;

	public GameDialogStorePackage[] packageList;

	private UIPromotionPackagesInfo m_info;

	private GameTimer m_timer;

	private void Awake()
	{
		if (this.BtnClose != null)
		{
			EventDelegate.Add(this.BtnClose.onClick, new EventDelegate.Callback(this.HandleBtnClose));
		}
	}

	private void HandleBtnClose()
	{
		GameUI.CloseDialog("PromotionNew");
	}

	private void SetContent()
	{
		if (this.title != null)
		{
			this.title.text = UIUtility.GetLocal(this.m_info.title);
		}
		if (this.packageList != null && this.m_info.packages != null)
		{
			for (int i = 0; i < this.packageList.Length; i++)
			{
				GameDialogStorePackage gameDialogStorePackage = this.packageList[i];
				if (!(gameDialogStorePackage == null))
				{
					// Slots past the package count are left as they were, neither hidden nor
					// cleared.
					if (i < this.m_info.packages.Count)
					{
						gameDialogStorePackage.SetContent(this.m_info.packages[i]);
						gameDialogStorePackage.newPromotionPackage = true;
					}
				}
			}
		}
	}

	private void HandleDataRefresh()
	{
		this.SetContent();
	}

	public bool OnOpen(object passby)
	{
		// Unsubscribes from the previous info before replacing it, so refreshes of an older info
		// cannot redraw this dialog.
		if (this.m_info != null)
		{
			this.m_info.onDataRefresh -= new Action(this.HandleDataRefresh);
			this.m_info = null;
		}
		UIPromotionPackagesInfo uIPromotionPackagesInfo = passby as UIPromotionPackagesInfo;
		if (uIPromotionPackagesInfo == null)
		{
			Debug.LogError("Passby of dialog \"Promotion\" should be category string");
			return false;
		}
		this.m_info = uIPromotionPackagesInfo;
		this.SetContent();
		this.m_info.onDataRefresh += new Action(this.HandleDataRefresh);
		// Cleared on each open, so a timer from the previous info does not carry over.
		this.m_timer = null;
		if (this.m_info.endTimer >= 0)
		{
			this.m_timer = new GameTimer(this.m_info.endTimer, 1f);
		}
		return false;
	}

	private void Update()
	{
		if (this.m_timer == null)
		{
			return;
		}
		// Closes once the timer update reports true and no time remains; resetting endTimer to -1
		// means reopening with the same info starts no new countdown.
		if (this.m_timer.Update() && this.m_timer.Remaining <= 0f)
		{
			if (this.m_info != null)
			{
				this.m_info.endTimer = -1;
			}
			this.HandleBtnClose();
		}
	}

	public bool OnClose()
	{
		return false;
	}
}
