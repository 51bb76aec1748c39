/*
 * Collects a player name: Start wires the close and cancel buttons to one cancel handler, and
 * wires both the confirm button and the input's submit event to the confirm handler. OnOpen stores
 * the UISetPlayerNameInfo whose callbacks receive the outcome. Confirm passes a non-empty name to
 * confirmedCallback without closing the dialog itself. Cancel closes the dialog and then invokes
 * cancelledCallback. Both handlers first ask ButtonMgr whether the named button may act.
 */
using net.velmevel.proto;
using System.Runtime.CompilerServices;
using UnityEngine;

public class GameDialogPlayerName : MonoBehaviour, IGameDialog
{
	public UIButton buttonClose;

	public UIButton buttonConfirm;

	public UIButton buttonCancel;

	public UIInput inputName;

	private UISetPlayerNameInfo m_info;

	private void Start()
	{
		if (this.buttonClose != null)
		{
			EventDelegate.Add(this.buttonClose.onClick, new EventDelegate.Callback(this.HandleOnButtonCancelClick));
		}
		if (this.buttonConfirm != null)
		{
			EventDelegate.Add(this.buttonConfirm.onClick, new EventDelegate.Callback(this.HandleOnButtonConfirmClick));
		}
		if (this.buttonCancel != null)
		{
			EventDelegate.Add(this.buttonCancel.onClick, new EventDelegate.Callback(this.HandleOnButtonCancelClick));
		}
		if (this.inputName != null)
		{
			// Typed input is capped at 16 characters, so any name handed to the confirm callback
			// is at most that long.
			this.inputName.characterLimit = 16;
			EventDelegate.Add(this.inputName.onSubmit, new EventDelegate.Callback(this.HandleOnButtonConfirmClick));
		}
	}

	private void OnEnable()
	{
		if (this.buttonClose != null)
		{
			// The names registered here match the ones the click handlers later pass to
			// ButtonMgr.NotifyButtonActivate.
			GameButton.ScriptSetup(this.buttonClose.gameObject, "DialogPlayerNameClose");
		}
		if (this.buttonConfirm != null)
		{
			GameButton.ScriptSetup(this.buttonConfirm.gameObject, "DialogPlayerNameConfirm");
		}
		if (this.buttonCancel != null)
		{
			GameButton.ScriptSetup(this.buttonCancel.gameObject, "DialogPlayerNameCancel");
		}
	}

	private void HandleOnButtonConfirmClick()
	{
		string value = this.inputName.value;
		// An empty or null entry only shows a warning and leaves the dialog open; ButtonMgr is not
		// consulted in that case.
		if (string.IsNullOrEmpty(value))
		{
			GameUI.Message(UIUtility.GetLocal("SET_PLAYER_NAME_INVALID_NAME"), GameUI.MessageType.Warning);
		}
		else
		{
			// If ButtonMgr refuses activation, the click is dropped and no callback runs.
			if (!ButtonMgr.Instance.NotifyButtonActivate("DialogPlayerNameConfirm"))
			{
				return;
			}
			if (this.m_info.confirmedCallback != null)
			{
				this.m_info.confirmedCallback(value);
			}
		}
	}

	private void HandleOnButtonCancelClick()
	{
		if (!ButtonMgr.Instance.NotifyButtonActivate("DialogPlayerNameCancel"))
		{
			return;
		}
		// The dialog is closed before the callback is invoked, so the callback runs with the
		// dialog already gone.
		GameUI.CloseDialog("SetPlayerName");
		if (this.m_info.cancelledCallback != null)
		{
			this.m_info.cancelledCallback();
		}
	}

	public bool OnOpen(object passby)
	{
		UISetPlayerNameInfo uISetPlayerNameInfo = passby as UISetPlayerNameInfo;
		if (uISetPlayerNameInfo == null)
		{
			Debug.LogError("Passby of Dialog \"SetPlayerName\" should be UISetPlayerNameInfo");
		}
		// A passby of the wrong type is logged but still stored, leaving m_info null.
		this.m_info = uISetPlayerNameInfo;
		return false;
	}

	public bool OnClose()
	{
		return false;
	}
}
