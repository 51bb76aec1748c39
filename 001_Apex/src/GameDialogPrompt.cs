/*
 * Yes/no prompt built on GameDialogMessage that adds a No button. It reports the user's choice
 * through the UIPromptInfo callbacks and then closes the dialog. promptCallback gets true for
 * confirm and false otherwise. promptCallbackDetail separates the three exits as 1 for confirm, 0
 * for close and 2 for No.
 */
using System;

public class UIPromptInfo : UIMessageInfo
{
	public string noText;

	public Action<bool> promptCallback;

	/// <summary>
	/// Receives 1, 0 or 2 for confirm, close or No, where promptCallback only sees true or false.
	/// </summary>
	public Action<int> promptCallbackDetail;
}
public class GameDialogPrompt : GameDialogMessage
{
	public UILabel labelNo;

	public UIButton buttonNo;

	protected override void Start()
	{
		base.Start();
		// Every close in this class uses this name.
		this.m_dialogName = "Prompt";
		if (this.buttonNo != null)
		{
			EventDelegate.Add(this.buttonNo.onClick, new EventDelegate.Callback(this.HandleOnButtonNoClick));
		}
	}

	protected override void HandleOnButtonConfirmClick()
	{
		// If the stored info is a plain UIMessageInfo, the click does nothing, not even close the
		// dialog.
		UIPromptInfo uIPromptInfo = this.m_info as UIPromptInfo;
		if (uIPromptInfo == null)
		{
			return;
		}
		if (uIPromptInfo.promptCallback != null)
		{
			uIPromptInfo.promptCallback(true);
		}
		if (uIPromptInfo.promptCallbackDetail != null)
		{
			uIPromptInfo.promptCallbackDetail(1);
		}
		GameUI.CloseDialog(this.m_dialogName);
	}

	protected override void HandleOnButtonCloseClick()
	{
		UIPromptInfo uIPromptInfo = this.m_info as UIPromptInfo;
		if (uIPromptInfo == null)
		{
			return;
		}
		if (uIPromptInfo.promptCallback != null)
		{
			uIPromptInfo.promptCallback(false);
		}
		if (uIPromptInfo.promptCallbackDetail != null)
		{
			uIPromptInfo.promptCallbackDetail(0);
		}
		GameUI.CloseDialog(this.m_dialogName);
	}

	protected virtual void HandleOnButtonNoClick()
	{
		UIPromptInfo uIPromptInfo = this.m_info as UIPromptInfo;
		if (uIPromptInfo == null)
		{
			return;
		}
		if (uIPromptInfo.promptCallback != null)
		{
			uIPromptInfo.promptCallback(false);
		}
		if (uIPromptInfo.promptCallbackDetail != null)
		{
			uIPromptInfo.promptCallbackDetail(2);
		}
		GameUI.CloseDialog(this.m_dialogName);
	}

	protected override void SetInfo(UIMessageInfo info)
	{
		base.SetInfo(info);
		UIPromptInfo uIPromptInfo = info as UIPromptInfo;
		if (uIPromptInfo == null)
		{
			return;
		}
		if (this.labelConfirm != null)
		{
			// Empty confirm and no texts fall back to the localized YES and NO.
			this.labelConfirm.text = ((!string.IsNullOrEmpty(uIPromptInfo.confirmText)) ? uIPromptInfo.confirmText : UIUtility.GetLocal("YES"));
		}
		if (this.labelNo != null)
		{
			this.labelNo.text = ((!string.IsNullOrEmpty(uIPromptInfo.noText)) ? uIPromptInfo.noText : UIUtility.GetLocal("NO"));
		}
	}

	public override bool OnOpen(object passby)
	{
		// Any UIMessageInfo is accepted; SetInfo only applies the yes/no labels when it is a
		// UIPromptInfo.
		UIMessageInfo uIMessageInfo = passby as UIMessageInfo;
		if (uIMessageInfo == null)
		{
			UnityEngine.Debug.LogError("Passby of dialog \"Prompt\" should be UIPromptInfo");
			return false;
		}
		this.SetInfo(uIMessageInfo);
		return false;
	}

	public override bool OnClose()
	{
		return false;
	}
}
