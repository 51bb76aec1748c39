/*
 * Shows one chat line. SetMessage parses the text for a leading "<func:arg:...>" prefix. When func
 * is "replay", the message is typed Replay, the prefix is removed from the shown text, the replay
 * root is shown and the parts are kept for GetReplayInfo. The static header helpers build
 * localized sender text and are shared with UIChatSession. UpdateTime can be called repeatedly to
 * refresh the elapsed-time label.
 */
using System;
using UnityEngine;

public class UIChatMessage : MonoBehaviour
{
	public UILabel labelHeader;
	public UILabel labelMsg;
	public UILabel labelTime;
	public bool isPrivate;
    public Transform rootReplay;

    public RtmMgr.MsgInfo Msg
    {
        get { return m_msg; }
    }

    public ChatMessageType MsgType
    {
        get { return m_msgType; }
    }

    public bool GetReplayInfo(ref string playerId, ref long battleId)
    {
        // Exactly three parts are expected: "replay", a player id and a battle id. For example,
        // "<replay:p1:42>watch" gives ["replay","p1","42"].
        if (m_parameters == null || m_parameters.Length != 3)
        {
            Debug.LogWarning("Invalid replay info!");
            return false;
        }
        // playerId is written before the battle id is parsed, so it is already changed when the
        // parse then fails.
        playerId = m_parameters[1];
        if (!long.TryParse(m_parameters[2], out battleId))
        {
            Debug.LogWarning("Failed to parse replay battleId \"" + m_parameters[2] + "\"");
            return false;
        }

        return true;
    }

	void Awake()
	{
		if(labelMsg == null)
		{
			labelMsg = this.GetComponent<UILabel>();
		}
	}

    RtmMgr.MsgInfo m_msg;
    ChatMessageType m_msgType;
    string[] m_parameters;

    public void SetMessage(RtmMgr.MsgInfo msg, float now)
    {
		m_msg = msg;
		if(m_msg == null)
		{
            // With a null message the labels, the replay root and m_parameters keep their old
            // values.
            m_msgType = ChatMessageType.Normal;
            return;
		}

        string text;
        m_parameters = Parse(msg, out m_msgType, out text);
		if(labelHeader != null)
		{
			labelHeader.text = GetHeader(msg);
		}
		if(labelMsg != null)
		{
			labelMsg.text = text;
		}
		
		UpdateTime(now);
        if(rootReplay != null)
        {
            NGUITools.SetActive(rootReplay.gameObject, m_msgType == ChatMessageType.Replay);
        }
    }

	public void UpdateTime(float now)
	{
		if(m_msg == null)
			return;
		
		if(labelTime != null)
		{
			var elapsed = now - m_msg.time;
			// An elapsed time of 60 or less, on the same time base as msg.time, shows no time at
			// all.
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

    public static string GetName(RtmMgr.MsgInfo msg)
    {
        // Sender 0 is treated as the local player's own message.
        if(msg.sender == 0)
        {
            return I2.Loc.ScriptLocalization.Get("CHAT_SELF_SENDER", false);
        }
        else 
        {
            if(string.IsNullOrEmpty(msg.senderName))
                return string.Format(I2.Loc.ScriptLocalization.Get("CHAT_OTHER_SENDER_NO_NAME", false), msg.sender);
            else return string.Format(I2.Loc.ScriptLocalization.Get("CHAT_OTHER_SENDER", false), msg.senderName);
        }
    }

    public static string GetInfo(RtmMgr.MsgInfo msg)
    {
        // A level of 0 or below means there is no sender info, which makes GetHeader use its
        // no-info template.
        if(msg.senderLevel <= 0)
            return string.Empty;

        if(string.IsNullOrEmpty(msg.senderAllianceName))
            return string.Format(I2.Loc.ScriptLocalization.Get("CHAT_SENDER_INFO_NO_GUILD", false), msg.senderLevel);
        else return string.Format(I2.Loc.ScriptLocalization.Get("CHAT_SENDER_INFO", false), msg.senderLevel, msg.senderAllianceName);
    }

    public static string GetHeader(RtmMgr.MsgInfo msg)
    {
        var info = GetInfo(msg);
        if(string.IsNullOrEmpty(info))
            return string.Format(I2.Loc.ScriptLocalization.Get("CHAT_SENDER_HEADER_NO_INFO", false), GetName(msg));
        else return string.Format(I2.Loc.ScriptLocalization.Get("CHAT_SENDER_HEADER", false), GetName(msg), info);
    }

    public static string[] Parse(RtmMgr.MsgInfo msg, out ChatMessageType msgType, out string msgText)
    {
        string text = msg.msg;
        string[] parameters = ParseMsgParameters(text, out msgText);
        // Only "replay" is recognised; any other prefix is treated as a normal message and msgText
        // is reset to the full text, so "<foo>hi" stays "<foo>hi".
        if (parameters != null && parameters.Length > 0)
        {
            var msgFunc = parameters[0];
            switch (msgFunc)
            {
                case "replay":
                    msgType = ChatMessageType.Replay;
                    return parameters;
            }
        }
        msgType = ChatMessageType.Normal;
        msgText = text;
        return null;
    }

    private static string[] ParseMsgParameters(string content, out string text)
    {
        if (string.IsNullOrEmpty(content))
        {
            text = string.Empty;
            return null;
        }

        // Only text that starts with '<' can carry parameters.
        if (!content.StartsWith("<"))
        {
            text = content;
            return null;
        }

        var pos = content.IndexOf('>');
        // A missing '>' gives -1 and is caught here; "<>" gets through with an empty middle, which
        // splits to [""] and ends up Normal.
        if (pos <= 0 || pos >= content.Length)
        {
            text = content;
            return null;
        }

        // For "<replay:p1:42>watch", pos is 13, text is "watch" and str is "replay:p1:42".
        text = content.Substring(pos + 1);
        var str = content.Substring(1, pos - 1);
        return str.Split(':');
    }
}
