using System.Collections.Generic;

/// <summary>
/// Counts the chat messages that came in, per conversation: one per private partner, one for the
/// alliance and one for the world. RtmMgr hands it the messages from the time it works; the
/// player's own messages are read.
/// </summary>
public class ChatMessageMonitor
{
    private const string k_privatePrefix = "private_";
    private const string k_alliance = "alliance";
    private const string k_world = "world";

    private static ChatMessageMonitor s_instance;

    public static ChatMessageMonitor Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new ChatMessageMonitor();
            }
            return s_instance;
        }
    }

    private Dictionary<string, int> m_unread = new Dictionary<string, int>();

    public static string GetPrivateContainerName(long userId)
    {
        return k_privatePrefix + userId;
    }

    public void HandleMessageReceived(RtmMgr.MsgInfo msg)
    {
        if (msg.IsSelf || msg.sender == RtmMgr.Instance.Uid)
        {
            return;
        }
        string container;
        switch (msg.source)
        {
            case RtmMgr.MessageSource.Player:
                container = GetPrivateContainerName(msg.sender);
                break;
            case RtmMgr.MessageSource.Alliance:
                container = k_alliance;
                break;
            default:
                container = k_world;
                break;
        }
        int count;
        m_unread.TryGetValue(container, out count);
        m_unread[container] = count + 1;
    }

    public bool HasUnread(string container)
    {
        int count;
        return m_unread.TryGetValue(container, out count) && count > 0;
    }

    /// <summary>The conversation is shown: what came in so far is read.</summary>
    public void MarkRead(string container)
    {
        m_unread.Remove(container);
    }

    public bool HasUnreadPrivate()
    {
        foreach (KeyValuePair<string, int> pair in m_unread)
        {
            if (pair.Key.StartsWith(k_privatePrefix) && pair.Value > 0)
            {
                return true;
            }
        }
        return false;
    }
}
