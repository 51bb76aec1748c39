/*
 * A generic message dialog. UIMessageInfo carries the title, body, confirm text, a blur flag and
 * an optional callback. OnOpen records the current dialog name and passes the info to SetInfo,
 * which fills the labels and falls back to localized defaults. Confirm and close both run the
 * callback and then close the dialog by the recorded name.
 */
using UnityEngine;

public class UIMessageInfo
{
	public string title;
	public string content;
	public string confirmText;
    public bool blur;
	public System.Action callback;
}

public class GameDialogMessage : MonoBehaviour, IGameDialog
{
	public UILabel labelTitle;
	public UILabel labelContent;
	public UILabel labelConfirm;
	public UIButton buttonConfirm;
    public UIButton buttonClose;

    protected UIMessageInfo m_info;
	/// <summary>
	/// Used as the dialog name until OnOpen replaces it with the name of the dialog actually open.
	/// </summary>
	protected string m_dialogName = "Message";
    /// <summary>
    /// Tracks whether screen blur is set up on this object. It is compared with info.blur so that
    /// Init or Fini runs only when the setting changes.
    /// </summary>
    private bool m_hasBlur;

    protected virtual void Start()
    {
        if (buttonConfirm != null)
        {
            EventDelegate.Add(buttonConfirm.onClick, this.HandleOnButtonConfirmClick);
        }
        if (buttonClose != null)
        {
            EventDelegate.Add(buttonClose.onClick, this.HandleOnButtonCloseClick);
        }
    }

    protected virtual void HandleOnButtonConfirmClick()
	{
        if (m_info.callback != null)
        {
            m_info.callback();
        }

		GameUI.CloseDialog(m_dialogName);
    }

    /// <summary>
    /// Close takes the confirm path, so the callback runs whether the user confirms or dismisses.
    /// </summary>
    protected virtual void HandleOnButtonCloseClick()
    {
        HandleOnButtonConfirmClick();
    }

    protected virtual void SetInfo(UIMessageInfo info)
    {
        m_info = info;
		if (info == null)
        {
            return;
        }

        if (labelTitle != null)
        {
            // A null or empty title or confirm text falls back to localized keys, while a null
            // body becomes an empty string.
            labelTitle.text = string.IsNullOrEmpty(info.title) ? UIUtility.GetLocal("MESSAGE", false): info.title;
        }
        if (labelContent != null)
        {
            labelContent.text = info.content != null ? info.content : string.Empty;
        }
        if (labelConfirm != null)
        {
            labelConfirm.text = string.IsNullOrEmpty(info.confirmText) ? UIUtility.GetLocal("CONFIRM", false): info.confirmText;
        }
        // For example, opening twice with blur true calls Init once. A later open with blur false
        // calls Fini.
        if (m_hasBlur != info.blur)
        {
            if (info.blur)
            {
                UIScreenBlur.Init(this.gameObject);
            }
            else
            {
                UIScreenBlur.Fini(this.gameObject);
            }
            m_hasBlur = info.blur;
        }
    }

    public virtual bool OnOpen(object passby)
    {
        // OpenDialog calls this once the dialog stands first on its stack: Message or MessageTop.
        m_dialogName = GameUI.GetCurDialogName();
        var info = passby as UIMessageInfo;
        if (info == null)
        {
            Debug.LogError("Passby of dialog \"Message\" should be UIMessageInfo");
            return false;
        }

		SetInfo(info);

		return false;
    }

    public virtual bool OnClose()
    {
		return false;
    }
}
