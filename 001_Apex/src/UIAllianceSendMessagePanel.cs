/*
 * Panel for writing a message to a receiver. SetContent shows the receiver and clears the subject
 * and body each time it is called. Cancel and close both just deactivate the panel.
 */
using UnityEngine;

public class UIAllianceSendMessagePanel : MonoBehaviour {
	public UILabel receiverValue;
	public UIInput subject;
	public UIInput content;
	public UIButton btnCancel;
	public UIButton btnSend;
	public UIButton btnClose;
	public UILabel maxMessageTips;

	void Awake()
	{
		if (btnCancel != null)
		{
			EventDelegate.Add(btnCancel.onClick, HandleBtnCancelClick);
		}
		if (btnClose != null)
		{
			EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
		}
	}

	void HandleBtnCancelClick()
	{
		ClosePanel();
	}
	void HandleBtnCloseClick()
	{
		ClosePanel();
	}
    public void ClosePanel()
    {
        NGUITools.SetActive(gameObject, false);
    }
	public void SetContent(string receiverStr)
	{
		if (receiverValue != null)
		{
			receiverValue.text = receiverStr;
		}
		if (subject != null)
		{
			subject.value = string.Empty;
		}
		if (content != null)
		{
			content.value = string.Empty;
		}

		if (maxMessageTips != null)
		{
			// The localized tip is formatted with 64 as its only argument.
			maxMessageTips.text = string.Format(UIUtility.GetLocal("INPUT/MAX_CHAR_TIPS"), 64);
		}

	}
}
