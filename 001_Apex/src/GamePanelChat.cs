using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The chat panel of the common UI. It shows one conversation of RtmMgr's messages, a
/// UIChatMessage row each: the world channel, the alliance, or the private conversation with one
/// player, beside a UIChatSession row for each player who wrote privately, which opens that
/// conversation. What the player types goes to the conversation shown. A shared replay goes to the
/// world channel as a replay tag, "&lt;replay:userId:battleId&gt;", followed by its text, which chat
/// lines show as a replay link.
/// </summary>
public class GamePanelChat : MonoBehaviour
{
    const float UPDATE_TIME_INTERVAL = 1f;

    public UIButton btnClose;
    public UIButton btnSend;
    public UIInput input;
    public UIToggle toggleWorld;
    public UIToggle toggleAlliance;
    public UIToggle togglePrivate;
    public UILabel labelSession;        // the partner of the private conversation shown
    public UITable messageTable;
    public GameObject messagePrefab;    // a UIChatMessage row
    public UITable sessionTable;
    public GameObject sessionPrefab;    // a UIChatSession row

    private RtmMgr.MessageSource m_source = RtmMgr.MessageSource.World;
    private long m_sessionUserId;
    private string m_sessionName = string.Empty;
    // The server hands a private message on to its receiver alone: the lines the player sent are
    // kept here by partner, with sender 0 (MsgInfo.IsSelf).
    private List<KeyValuePair<long, RtmMgr.MsgInfo>> m_sent = new List<KeyValuePair<long, RtmMgr.MsgInfo>>();
    private Dictionary<long, UIChatSession> m_sessions = new Dictionary<long, UIChatSession>();
    private float m_updateTime;

    public static void ShareReplay(string userId, long battleId, string msg)
    {
        RtmMgr.Instance.SendWorldMsg("<replay:" + userId + ":" + battleId + ">" + msg);
    }

    void Awake()
    {
        if (btnClose != null)
            EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
        if (btnSend != null)
            EventDelegate.Add(btnSend.onClick, Send);
        if (input != null)
            EventDelegate.Add(input.onSubmit, Send);
        foreach (var toggle in new[] { toggleWorld, toggleAlliance, togglePrivate })
        {
            if (toggle != null)
                EventDelegate.Add(toggle.onChange, HandleToggleChanged);
        }
    }

    void OnEnable()
    {
        RtmMgr.Instance.onMessageReceived += HandleMessageReceived;
        Refresh();
    }

    void OnDisable()
    {
        if (GameCore.IsQuiting)
            return;
        RtmMgr.Instance.onMessageReceived -= HandleMessageReceived;
    }

    void Update()
    {
        float now = Time.realtimeSinceStartup;
        if (m_updateTime > now)
            return;
        m_updateTime = now + UPDATE_TIME_INTERVAL;
        if (messageTable != null)
        {
            foreach (var row in messageTable.GetComponentsInChildren<UIChatMessage>())
                row.UpdateTime(now);
        }
        foreach (var session in m_sessions.Values)
            session.UpdateTime(now);
        MarkRead();
    }

    /// <summary>Shows the panel on the private conversation with a player.</summary>
    public void ChatToSome(long userId, string name)
    {
        m_sessionUserId = userId;
        m_sessionName = name;
        m_source = RtmMgr.MessageSource.Player;
        if (togglePrivate != null)
            togglePrivate.value = true;
        NGUITools.SetActive(gameObject, true);
        Refresh();
    }

    void HandleBtnCloseClick()
    {
        GameUI.Common.SetChatPanel(false);
    }

    void HandleToggleChanged()
    {
        if (!UIToggle.current.value)
            return;
        if (UIToggle.current == toggleWorld)
            m_source = RtmMgr.MessageSource.World;
        else if (UIToggle.current == toggleAlliance)
            m_source = RtmMgr.MessageSource.Alliance;
        else
            m_source = RtmMgr.MessageSource.Player;
        Refresh();
    }

    void HandleSessionClick(GameObject go)
    {
        var session = go.GetComponent<UIChatSession>();
        if (session != null && session.Msg != null)
            ChatToSome(session.Id, session.Msg.senderName);
    }

    void Send()
    {
        if (input == null || string.IsNullOrEmpty(input.value) || !RtmMgr.Instance.IsWorking)
            return;
        string text = input.value;
        switch (m_source)
        {
            case RtmMgr.MessageSource.World:
                RtmMgr.Instance.SendWorldMsg(text);
                break;
            case RtmMgr.MessageSource.Alliance:
                if (RtmMgr.Instance.AllianceGroupId == 0)
                    return;
                RtmMgr.Instance.SendAllianceMsg(text);
                break;
            default:
                if (m_sessionUserId == 0)
                    return;
                RtmMgr.Instance.SendMsg(m_sessionUserId, text);
                var msg = new RtmMgr.MsgInfo();
                msg.source = RtmMgr.MessageSource.Player;
                msg.msg = text;
                msg.time = Time.realtimeSinceStartup;
                m_sent.Add(new KeyValuePair<long, RtmMgr.MsgInfo>(m_sessionUserId, msg));
                AddRow(msg);
                break;
        }
        input.value = string.Empty;
    }

    bool IsShown(RtmMgr.MsgInfo msg)
    {
        return msg.source == m_source && (m_source != RtmMgr.MessageSource.Player || msg.sender == m_sessionUserId);
    }

    void HandleMessageReceived(RtmMgr.MsgInfo msg)
    {
        if (IsShown(msg))
            AddRow(msg);
        if (msg.source == RtmMgr.MessageSource.Player && !msg.IsSelf)
            SetSession(msg);
        // The next Update marks it read, once the monitor has counted it too.
        m_updateTime = 0;
    }

    /// <summary>Fills the rows again from RtmMgr's log and the lines sent.</summary>
    void Refresh()
    {
        if (labelSession != null)
            labelSession.text = m_source == RtmMgr.MessageSource.Player ? m_sessionName : string.Empty;
        if (messageTable != null)
            messageTable.transform.ClearChildren();
        if (sessionTable != null)
            sessionTable.transform.ClearChildren();
        m_sessions.Clear();

        var shown = new List<RtmMgr.MsgInfo>();
        var log = RtmMgr.Instance.GetMessageLog(0);
        if (log != null)
        {
            foreach (var msg in log)
            {
                if (IsShown(msg))
                    shown.Add(msg);
                if (msg.source == RtmMgr.MessageSource.Player && !msg.IsSelf)
                    SetSession(msg);
            }
        }
        foreach (var sent in m_sent)
        {
            if (m_source == RtmMgr.MessageSource.Player && sent.Key == m_sessionUserId)
                shown.Add(sent.Value);
        }
        shown.Sort((a, b) => a.time.CompareTo(b.time));
        foreach (var msg in shown)
            AddRow(msg);
        MarkRead();
    }

    void AddRow(RtmMgr.MsgInfo msg)
    {
        if (messageTable == null)
            return;
        var row = NGUITools.AddChild(messageTable.gameObject, messagePrefab).GetComponent<UIChatMessage>();
        if (row != null)
            row.SetMessage(msg, Time.realtimeSinceStartup);
        messageTable.Reposition();
    }

    /// <summary>The row of the message's sender shows its last message.</summary>
    void SetSession(RtmMgr.MsgInfo msg)
    {
        if (sessionTable == null)
            return;
        UIChatSession session;
        if (!m_sessions.TryGetValue(msg.sender, out session))
        {
            var go = NGUITools.AddChild(sessionTable.gameObject, sessionPrefab);
            session = go.GetComponent<UIChatSession>();
            if (session == null)
                return;
            UIEventListener.Get(go).onClick = HandleSessionClick;
            m_sessions[msg.sender] = session;
            sessionTable.Reposition();
        }
        session.SetInfo(msg);
        session.SetMessage(msg, Time.realtimeSinceStartup);
    }

    /// <summary>The private conversation shown is read; the session rows show which are not.</summary>
    void MarkRead()
    {
        if (m_source == RtmMgr.MessageSource.Player)
            ChatMessageMonitor.Instance.MarkRead(ChatMessageMonitor.GetPrivateContainerName(m_sessionUserId));
        foreach (var session in m_sessions.Values)
            session.UpdateNotification();
    }
}
