/*
 * Shows a notice with a title and content that closes on a button, a background click or when it
 * expires. OnEnable plays an optional sound and effect. OnOpen resets the panel alpha and stores
 * the notice, whose duration sets the expiry that Update watches. Closing runs the notice callback
 * once and plays the tweener forward; half a second later it reverses the tweener and closes the
 * dialog.
 */
using System;
using UnityEngine;
using I2.Loc;

public class UICityNoticeInfo
{
    public string title;
    public string content;
    public Action callback;
    /// <summary>
    /// Seconds the notice stays up before closing itself.
    /// </summary>
    public float duration = 3.0f;
}

public class GameDialogCityNoticeInfo : MonoBehaviour, IGameDialog
{
    public UILabel noticeContent;
    public UILabel noticeTitle;
    public string defaultTitleLoc = string.Empty;
    public Transform bgMask;
    public UIButton btnClose;
    public UIPanel targetPanel;
    private UICityNoticeInfo m_info;
    private float m_expireTime;

    public string soundStr;
    public string effectName;

    private void OnEnable()
    {
        PlayCheckFX();

        if (!string.IsNullOrEmpty(soundStr))
        {
            SoundMgr.PlayUISound(soundStr);
        }
    }

    private void PlayCheckFX()
    {
        if (!string.IsNullOrEmpty(effectName))
        {
            //play fx
            IFXInstance fx = FXMgr.PlayFX(effectName, noticeTitle.transform.position, default(Quaternion));
            if (fx != null)
            {
                // Moving the effect onto the dialog's layer lets the camera that draws the dialog
                // draw the effect too.
                NGUITools.SetLayer(fx.GameObject, base.gameObject.layer);

                // Stop the effect if it has no anim ctrl
                var animCtl = fx.GameObject.GetComponent<FXAnimCtrl>();
                // Effects lacking FXAnimCtrl are stopped at once instead of being left running.
                if (animCtl == null)
                {
                    Debug.LogWarning("No anim ctrl component found on " + fx.Config.name + ".  Stopping FX.");
                    FXMgr.StopFX(fx);
                }
            }
            else
            {
                Debug.LogWarning("Unable to create effect " + effectName);
            }
        }
    }

    private void Awake()
    {
        if (bgMask != null)
        {
            // The mask gets a click trigger added if it has none, so tapping outside the notice
            // closes it too.
            UIEventTrigger trigger = NGUITools.AddMissingComponent<UIEventTrigger>(bgMask.gameObject);
            EventDelegate.Add(trigger.onClick, HandleCloseClick);
        }

        if (btnClose != null)
        {
            EventDelegate.Add(btnClose.onClick, HandleCloseClick);
        }
    }

    private void Update()
    {
        if (m_expireTime > 0f && m_expireTime <= Time.realtimeSinceStartup)
        {
            // Zeroing the expiry makes the auto-close fire only once.
            m_expireTime = 0f;
            HandleCloseClick();
        }
    }

    private void HandleCloseClick()
    {
        if (IsInvoking("HandleCloseClick"))
        {
            CancelInvoke("HandleCloseClick");
        }

        if (m_info != null && m_info.callback != null)
        {
            m_info.callback();
        }
        // Clearing m_info means a second close does not run the callback again.
        m_info = null;
        UIUtility.PlayTweener(this.gameObject, true);
        // The half-second delay lets the tweener play before the dialog is closed.
        Invoke("CloseDialog", 0.5f);
    }

    private void CloseDialog()
    {
        UIUtility.PlayTweener(this.gameObject, false);
        GameUI.CloseDialog("CityNotice");
    }

    private void SetContent(UICityNoticeInfo noticeInfo)
    {
        if (noticeInfo == null)
        {
            return;
        }

        m_info = noticeInfo;

        if (noticeContent != null)
        {
            noticeContent.text = UIUtility.GetLocal(noticeInfo.content);
        }

        if (noticeTitle != null)
        {
            // An empty or null title falls back to defaultTitleLoc.
            noticeTitle.text = string.IsNullOrEmpty(noticeInfo.title) ? UIUtility.GetLocal(defaultTitleLoc) : UIUtility.GetLocal(noticeInfo.title);
        }

        // With the default 3.0 duration, a notice opened at realtime 20 expires at 23.
        m_expireTime = Time.realtimeSinceStartup + m_info.duration;
    }
    

    public bool OnOpen(object passby)
    {
        UICityNoticeInfo noticeInfo = passby as UICityNoticeInfo;
        if (noticeInfo == null)
        {
            // A wrong passby returns true, unlike the success path.
            return true;
        }

        targetPanel.alpha = 1;
        SetContent(noticeInfo);

        return false;
    }

    public bool OnClose()
    {
        return false;
    }
}
