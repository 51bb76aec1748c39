/*
 * One row in the mail list. SetContent fills the icon, title, sender and send date, shows the
 * unread marker, and starts a countdown that Update refreshes whenever the timer reports a tick. A
 * click reports the row's mail id upward as OnMailItemClick, and nothing fails if no ancestor
 * handles it.
 */
using UnityEngine;

public class UIMailListItem : MonoBehaviour 
{
    public Transform iconValue;
    public UILabel title;
    public UILabel fromValue;
    public UILabel sendTimeValue;
    public UILabel leftTimeValue;
    public Transform notice;

    /// <summary>
    /// Null before SetContent and after the countdown reaches zero; Update then does nothing.
    /// </summary>
    GameTimer m_timer;

    public UIButton btnTarget;

    string m_mailID;

    void Awake()
    {
        if (btnTarget != null)
        {
            EventDelegate.Add(btnTarget.onClick, HandleBtnTargetClick);
        }
    }

    void HandleBtnTargetClick()
    {
        SendMessageUpwards("OnMailItemClick", m_mailID, SendMessageOptions.DontRequireReceiver);
    }

    void Update()
    {
        if (m_timer != null && m_timer.Update())
        {
            UpdateTime();
        }
    }

    void UpdateTime()
    {
        if (m_timer == null)
        {
            return;
        }

        float remaining = m_timer.Remaining;

        if (leftTimeValue != null)
        {
            leftTimeValue.text = OUtility.GetFriendlyTimeString(remaining, false);
        }

        // Only an exact zero ends the countdown, dropping the timer and hiding the time label; any
        // other value re-shows a hidden label.
        if (remaining == 0)
        {
            m_timer = null;

            if (leftTimeValue != null)
            {
                NGUITools.SetActive(leftTimeValue.gameObject, false);
            }
        }
        else if (leftTimeValue != null && !leftTimeValue.gameObject.activeSelf)
        {
            NGUITools.SetActive(leftTimeValue.gameObject, true);
        }
    }

    public void SetReadNotice()
    {
        if (notice != null)
        {
            NGUITools.SetActive(notice.gameObject, false);
        }
    }

    public bool SetContent(UIMailItemInfo mailItem)
    {
        if (mailItem == null)
        {
            return false;
        }

        // Kept so the click handler can report which mail was chosen.
        m_mailID = mailItem.mailID;

        if (iconValue != null)
        {
            UIUtility.SetImage(iconValue, mailItem.mailIcon);
        }

        if (title != null)
        {
            title.text = mailItem.title;
        }

        if (fromValue != null)
        {
            fromValue.text = mailItem.sender;
        }

        if (sendTimeValue != null)
        {
            sendTimeValue.text = mailItem.dateStr;
        }

        if (notice != null)
        {
            NGUITools.SetActive(notice.gameObject, !mailItem.read);
        }

        // Replaces any earlier countdown; the immediate UpdateTime shows the time without waiting
        // for the first tick.
        m_timer = new GameTimer(mailItem.remainTime, 0.5f);

        UpdateTime();

        return true;
    }

   
} //end UIMailListItem
