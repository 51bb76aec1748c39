/*
 * Share dialog for a replay. It shows the battle name and enables the alliance button only when
 * allowed. It reports the chosen target through confirmCallback as World or Alliance, or as None
 * when the user closes it.
 */
using System;
using UnityEngine;

public class UIReplayShare
{
	public bool shareAllianceable;

	public string battleName;

	/// <summary>
	/// Called with the chosen channel; ChatWindowType.None means the user closed without sharing.
	/// </summary>
	public Action<ChatWindowType> confirmCallback;
}
public class GameDialogReplayShare : MonoBehaviour, IGameDialog
{
	public UIButton buttonWorld;

	public UIButton buttonAlliance;

	public UIButton buttonClose;

	public UILabel labelBattle;

	private UIReplayShare m_info;

	private void Start()
	{
		if (this.buttonClose != null)
		{
			EventDelegate.Add(this.buttonClose.onClick, new EventDelegate.Callback(this.OnButtonCancelClick));
		}
		if (this.buttonAlliance != null)
		{
			EventDelegate.Add(this.buttonAlliance.onClick, new EventDelegate.Callback(this.OnButtonAllianceClick));
		}
		if (this.buttonWorld != null)
		{
			EventDelegate.Add(this.buttonWorld.onClick, new EventDelegate.Callback(this.OnButtonWorldClick));
		}
	}

	private void OnButtonCancelClick()
	{
		GameUI.CloseDialog("ReplayShare");
		// Closing always closes the dialog, even when there is no info or callback to report to.
		if (this.m_info == null || this.m_info.confirmCallback == null)
		{
			return;
		}
		this.m_info.confirmCallback(ChatWindowType.None);
	}

	/// <summary>
	/// Unlike close, the share buttons leave the dialog open when info or callback is missing, and
	/// otherwise close only after the callback returns.
	/// </summary>
	private void OnButtonAllianceClick()
	{
		if (this.m_info == null || this.m_info.confirmCallback == null)
		{
			return;
		}
		this.m_info.confirmCallback(ChatWindowType.Alliance);
		GameUI.CloseDialog("ReplayShare");
	}

	private void OnButtonWorldClick()
	{
		if (this.m_info == null || this.m_info.confirmCallback == null)
		{
			return;
		}
		this.m_info.confirmCallback(ChatWindowType.World);
		GameUI.CloseDialog("ReplayShare");
	}

	private void SetContent()
	{
		if (this.m_info == null)
		{
			return;
		}
		if (this.labelBattle != null)
		{
			this.labelBattle.text = this.m_info.battleName;
		}
		if (this.buttonAlliance != null)
		{
			// A disabled NGUI button does not fire onClick, so Alliance is only sent when
			// shareAllianceable is true.
			this.buttonAlliance.isEnabled = this.m_info.shareAllianceable;
		}
	}

	public bool OnOpen(object passby)
	{
		UIReplayShare uIReplayShare = passby as UIReplayShare;
		if (uIReplayShare == null)
		{
			Debug.LogError("Passby of Dialog \"ReplayShare\" should be UIReplayShare");
		}
		this.m_info = uIReplayShare;
		this.SetContent();
		return false;
	}

	public bool OnClose()
	{
		return false;
	}
}
