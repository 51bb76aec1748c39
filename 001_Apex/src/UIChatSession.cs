/*
 * Shows one row in the chat session list, a conversation with a single sender. SetInfo builds the
 * header through UIChatMessage.GetHeader, and SetMessage shows the latest text and elapsed time.
 * UpdateNotification asks ChatMessageMonitor for unread messages in the private container named
 * from Id, which is the sender or 0 when no message is set.
 */
using UnityEngine;

public class UIChatSession : MonoBehaviour
{
	public UILabel labelHeader;
	public UILabel labelMsg;
    public UILabel labelTime;
    public Transform messageRoot;
    public Transform notification;

    public long Id
    {
        get 
        {
            return m_msg != null ? m_msg.sender : 0;
        }
    }

    public RtmMgr.MsgInfo Msg
    {
        get { return m_msg; }
    }

    void Awake()
    {
		if(labelMsg == null)
		{
			labelMsg = this.GetComponent<UILabel>();
		}
		if(labelMsg != null)
			labelMsg.text = string.Empty;
    }

	RtmMgr.MsgInfo m_msg;
    public void SetInfo(RtmMgr.MsgInfo msg)
    {
        m_msg = msg;
		// GetHeader reads fields of the message, so SetInfo needs a non-null message whenever
		// labelHeader is assigned.
		if(labelHeader != null)
			labelHeader.text = UIChatMessage.GetHeader(m_msg);
    }

	public void SetMessage(RtmMgr.MsgInfo msg, float now)
	{
		m_msg = msg;
		if(m_msg == null)
			return;

		if(labelMsg != null)
			labelMsg.text = msg.msg;
		
		UpdateTime(now);
	}

	public void UpdateTime(float now)
	{
		if(m_msg == null)
			return;
		
		if(labelTime != null)
		{
			var elapsed = now - m_msg.time;
			// Within 60 of the message time the time label is blank, the same rule UIChatMessage
			// uses.
			if(elapsed <= 60f)
			{
				labelTime.text = string.Empty;
			}
			else
			{
				labelTime.text = string.Format(I2.Loc.ScriptLocalization.Get("CHAT_ELAPSED_TIME", false), OUtility.GetFriendlyTimeString(elapsed, true));
			}
		}
	}

    public void UpdateNotification()
    {
        if (notification != null)
        {
			NGUITools.SetActive(notification.gameObject, ChatMessageMonitor.Instance.HasUnread(ChatMessageMonitor.GetPrivateContainerName(Id)));
        }
    }
}
