using UnityEngine;

/// <summary>
/// The chat panel of the common UI. A shared replay goes to the world channel as a replay tag,
/// "&lt;replay:userId:battleId&gt;", followed by its text, which chat lines show as a replay link.
/// </summary>
public class GamePanelChat : MonoBehaviour
{
    private long m_sessionUserId;
    private string m_sessionName = string.Empty;

    public static void ShareReplay(string userId, long battleId, string msg)
    {
        RtmMgr.Instance.SendWorldMsg("<replay:" + userId + ":" + battleId + ">" + msg);
    }

    /// <summary>Shows the panel on the private conversation with a player.</summary>
    public void ChatToSome(long userId, string name)
    {
        m_sessionUserId = userId;
        m_sessionName = name;
        NGUITools.SetActive(gameObject, true);
    }
}
