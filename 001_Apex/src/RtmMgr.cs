/*
 * Runs the client side of an RTM chat connection as a self-creating singleton component. It
 * fetches a gateway address from a dispatch server, then connects and authenticates through a
 * three-state machine (prepare, connecting, working), retrying after a fixed delay when the
 * connection drops. Incoming direct and group messages arrive through RtmProcessor callbacks, are
 * queued under a lock, and are drained on the main thread in Update. Each message is held back
 * until the player cache supplies sender details or a timeout passes, then raised through
 * onMessageReceived and kept in a bounded log. World chat channels map to RTM group ids by a fixed
 * offset, and a channel change leaves the old group and joins the new one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using net.velmevel.proto;
using Rtm;
using Rtm.Rpc;
using Rtm.Connection;

public class RtmMgr : MonoBehaviour, IDisableObfuscation
{
    /// <summary>
    /// Upper bound on entries kept by LogMessage; older entries are dropped from the front.
    /// </summary>
    private const int MAX_MESSAGE_LOG = 100;
    /// <summary>
    /// Seconds OnUpdateConnecting waits after DisconnectedTime before calling AsyncConnect again.
    /// </summary>
    public const int RECONNECT_INTERVAL = 5;
    /// <summary>
    /// Delay in seconds that RequestInfo uses when not asked to request immediately.
    /// </summary>
    private const float REQUEST_INFO_INTERVAL = 60.0f;
    /// <summary>
    /// Seconds a message stays parked in queryingMessages waiting for sender details before it is
    /// dispatched without them.
    /// </summary>
    private const float INFO_QUERY_TIMEOUT = 10.0f;
    /// <summary>
    /// Raised from DispatchMessage during Update, after sender details are filled in or the lookup
    /// has timed out.
    /// </summary>
    public event Action<MsgInfo> onMessageReceived;

    public enum MessageSource
    {
        Player = 0,
        Alliance,
        World,
    }

    /// <summary>
    /// One chat message; id comes from m_sid in AddMessages, and time is stamped when
    /// DispatchMessages dequeues it.
    /// </summary>
    public class MsgInfo
    {
        public int id;
        public float time;
        public MessageSource source;
        public string msg;
        // sender info
        public long sender;
        public string senderName;
        public int senderLevel;
        public string senderAllianceName;

        public override string ToString()
        {
            return string.Format(j.StringTable.Get(16240), id, source, msg);
        }

        /// <summary>
        /// Treats a sender id of zero as the local player.
        /// </summary>
        public bool IsSelf
        {
            get
            {
                return sender == 0;
            }
        }
    }

    // rtm dispatch server
    private string rtmDispatchAddr;
    private int rtmDispatchPort;
    private int rtmProjectId;
    private string rtmProjectKey;
    private string rtmAuthToken;
    // rtm gateway server
    private TRtmClient rtmClient;
    /// <summary>
    /// Message id counter; AddMessages increments it with Interlocked so ids stay unique if callers
    /// run on different threads.
    /// </summary>
    private int m_sid = 0;
    /// <summary>
    /// Set by Close; OnUpdateConnecting checks it and schedules no further reconnects once it is
    /// true.
    /// </summary>
    private bool autoClose = false;
    /// <summary>
    /// Read from configuration in Awake, defaulting to true; gates every TraceService report.
    /// </summary>
    private static bool s_needTraceService = false;

    // rtm state machine
    private SimpleStateMachine sm;
    private SimpleState prepareState;
    readonly string prepareKey = "Prepare State";
    private SimpleState connectingState;
    readonly string connectingKey = "Connecting State";
    private SimpleState workingState;
    readonly string workingKey = "Working State";

    // messages
    private Queue<MsgInfo> messages = new Queue<MsgInfo>();
    /// <summary>
    /// Dispatched messages in dispatch order, capped at MAX_MESSAGE_LOG.
    /// </summary>
    private List<MsgInfo> messageLog = new List<MsgInfo>();
    /// <summary>
    /// Messages waiting for sender details; only DispatchMessages and HandleOnNameCacheUpdated
    /// touch this list.
    /// </summary>
    private List<QueryingMsg> queryingMessages = new List<QueryingMsg>();

    // auto reconnect
    private DateTime disconnectedTime = DateTime.MinValue;
    private DateTime reqRtmInfoTime = DateTime.MinValue;
    /// <summary>
    /// Start of the current connect attempt for TraceService; it is kept across AsyncConnect calls
    /// until ConnectCallback reports and clears it.
    /// </summary>
    private DateTime m_connectBeginTime = DateTime.MinValue;

    /// <summary>
    /// Channel last probed by TryNextWorldChannel; OnEntryWorking seeds it one below the channel to
    /// try first.
    /// </summary>
    public int tryingChannel = 0;
    /// <summary>
    /// When valid and different from the local player's channel, OnUpdateWorking adopts it and
    /// sends the change to the game server.
    /// </summary>
    public int changedChannel = 0;

    private static RtmMgr s_instance = null;
    /// <summary>
    /// On first access this creates a host GameObject carrying the component, so callers reach the
    /// manager without any scene setup.
    /// </summary>
    public static RtmMgr Instance
    {
        get
        {
            if (s_instance == null)
            {
                var go = new GameObject("RtmMgr");
                s_instance = go.AddComponent<RtmMgr>();
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Keeps the manager across scene loads and builds the state machine before any transition can
    /// be requested.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        if (GameCore.Instance != null)
            gameObject.transform.parent = GameCore.Instance.transform;
        LoadStateMachine();
        s_needTraceService = GameCore.Configuration.GetBool("TraceRtmService", true);
    }

    void Start()
    {
        // Cache updates from PlayerMgr are what release messages parked in queryingMessages.
        PlayerMgr.Instance.onNameCacheUpdated += HandleOnNameCacheUpdated;
    }

    public long Uid
    {
        get
        {
            return UserIdToRTMId(ONetworkClient.Instance.UserId);
        }
    }

    public long AllianceGroupId
    {
        get
        {
            return PlayerMgr.Instance.GetLocalPlayer().allianceId;
        }
    }

    /// <summary>
    /// Zero when the local player's channel is outside 1..9999, and SendWorldMsg then sends
    /// nothing.
    /// </summary>
    public long WorldGroupId
    {
        get
        {
            return GetWorldChannelGroupId(PlayerMgr.Instance.GetLocalPlayer().worldChannel);
        }
    }

    /// <summary>
    /// MinValue means no pending reconnect; any other value is the time of the last drop and times
    /// the retry.
    /// </summary>
    public DateTime DisconnectedTime
    {
        get
        {
            return disconnectedTime;
        }

        set
        {
            disconnectedTime = value;
        }
    }

    /// <summary>
    /// Must run before Prepare, because GetServer and Auth read these settings.
    /// </summary>
    public void RefreshRtmInfo(MsgRtmInfoRsp rsp)
    {
        rtmDispatchAddr = rsp.host;
        rtmDispatchPort = rsp.port;
        rtmProjectId = rsp.projectId;
        rtmProjectKey = rsp.projectKey;
        rtmAuthToken = rsp.authToken;
    }

    /// <summary>
    /// Runs on the thread started by OnEntryPrepare. It asks the dispatch server for the gateway
    /// address, builds the RTM client and moves to the connecting state. If the dispatch request
    /// throws, it logs and returns, leaving the machine in the prepare state with no new client.
    /// </summary>
    public void GetServer()
    {
        TDispatchClient cli = new TDispatchClient(rtmDispatchAddr, rtmDispatchPort);
        string s = string.Empty;
        try
        {
            s = cli.Get("rtmGated");
        }
        catch (Exception ex)
        {
            Debug.LogError("RTM Exception: " + ex.Message);
            return;
        }

        TSocketClient g = new TSocketClient(s);
        rtmClient = new TRtmClient(g, new RtmProcessor());

        sm.Transition(connectingKey);
    }

    /// <summary>
    /// Completion handler for AsyncConnect. The connect time is reported once, then the begin time
    /// is cleared so the next AsyncConnect starts a fresh measurement. Success goes on to Auth;
    /// failure stamps DisconnectedTime, and the connecting state then retries after
    /// RECONNECT_INTERVAL seconds.
    /// </summary>
    public void ConnectCallback(bool status, string msg)
    {
        if (m_connectBeginTime != DateTime.MinValue)
        {
            TraceService("CONNECT", m_connectBeginTime, status);
            m_connectBeginTime = DateTime.MinValue;
        }

        if (status)
        {
            Auth();
        }
        else
        {
            Debug.LogError("Failed to connect RTM: " + msg + " Reconnect in " + RECONNECT_INTERVAL + " seconds!");
            Disconnected();
        }
    }

    /// <summary>
    /// Because DisconnectedTime is now set, OnEntryConnecting does not connect at once, and
    /// OnUpdateConnecting waits out the interval.
    /// </summary>
    public void Disconnected()
    {
        DisconnectedTime = OUtility.Now;
        Connect();
    }

    /// <summary>
    /// Only the first call since the last ConnectCallback sets the begin time, so repeated calls
    /// measure from the earliest one.
    /// </summary>
    public void AsyncConnect()
    {
        if (m_connectBeginTime == DateTime.MinValue)
        {
            m_connectBeginTime = DateTime.Now;
        }
        rtmClient.AsyncConnect(ConnectCallback);
    }

    /// <summary>
    /// Authenticates with the local player's id converted by UserIdToRTMId; the result goes to the
    /// RtmCallBack object.
    /// </summary>
    public void Auth()
    {
        rtmClient.client.Auth(rtmProjectId, UserIdToRTMId(PlayerMgr.Instance.GetLocalPlayer().m_userId), rtmAuthToken, new RtmCallBack());
    }

    /// <summary>
    /// Sends are dropped without notice unless the state machine is in the working state.
    /// </summary>
    public void SendMsg(string userId, string msg)
    {
        if (IsWorking)
            rtmClient.client.Send(UserIdToRTMId(userId), (byte)RTM_MSG_TYPE.TOOL_MSG, msg, new RtmCallBack());
    }

    public void SendMsg(long to, string msg)
    {
        if (IsWorking)
            rtmClient.client.Send(to, (byte)RTM_MSG_TYPE.TOOL_MSG, msg, new RtmCallBack());
    }

    /// <summary>
    /// Skipped when the player has no alliance, meaning an alliance id of zero.
    /// </summary>
    public void SendAllianceMsg(string msg)
    {
        if (IsWorking && AllianceGroupId != 0)
            rtmClient.client.SendGroup(AllianceGroupId, (byte)RTM_MSG_TYPE.GROUP_ALLIANCE, msg, new RtmCallBack());
    }

    public void SendWorldMsg(string msg)
    {
        if (IsWorking && WorldGroupId != 0)
            rtmClient.client.SendGroup(WorldGroupId, (byte)RTM_MSG_TYPE.GROUP_WORLD, msg, new RtmCallBack());
    }

    public void CheckUnread( long rtmUserId)
    {
        if (IsWorking)
            rtmClient.client.CheckUnread(new RtmCallBack());
    }

    public void HistoryMsg(byte msgType, int num, long from)
    {
        if (IsWorking) {
            var param = new MsgParam();
            param.Msg_type = msgType;
            param.Num = num;
            param.Offset = -1;
            param.From_xid = from;
            rtmClient.client.HistoryMsg(param, new RtmCallBack());
        }
    }

    /// <summary>
    /// Marks the close as intended before closing. If the close then reaches Disconnected,
    /// OnUpdateConnecting sees autoClose and does not reconnect.
    /// </summary>
    public void Close()
    {
        if (rtmClient != null)
        {
            autoClose = true;
            rtmClient.Close();
        }
    }

    void OnApplicationQuit()
    {
        Close();
    }

    void Update()
    {
        DispatchMessages();
    }

    /// <summary>
    /// Drains on the main thread in two stages: first parked messages that are ready, then newly
    /// queued ones.
    /// </summary>
    void DispatchMessages()
    {
        float time = Time.realtimeSinceStartup;
        // A parked message is released once it is Queried or its timeout has passed. For example,
        // one parked at time 100.0 gets timeout 110.0; if still Querying, it is dispatched without
        // sender details on the first frame at or after 110.0.
        for (var i = 0; i < queryingMessages.Count; ++i)
        {
            var msgInfo = queryingMessages[i];
            if (msgInfo.state == QueryingState.Querying && msgInfo.timeoutTime > time)
                continue;
            msgInfo.state = QueryingState.Invalid;
            DispatchMessage(msgInfo.msg);
        }
        // Removal runs backwards so RemoveAt does not shift entries that are not yet checked.
        for (var i = queryingMessages.Count - 1; i >= 0; --i)
        {
            var msgInfo = queryingMessages[i];
            if (msgInfo.state == QueryingState.Invalid)
                queryingMessages.RemoveAt(i);
        }

        // Dequeues under the lock but dispatches outside it, so event handlers do not hold the
        // lock that AddMessages needs.
        while (true)
        {
            MsgInfo msgInfo;
            lock (messages)
            {
                if (messages.Count == 0)
                    break;
                msgInfo = messages.Dequeue();
            }
            msgInfo.time = time;
            // A sender missing from the cache parks the message, so later messages with known
            // senders can be dispatched before it.
            if (!GetSenderInfo(ref msgInfo))
            {
                var qm = new QueryingMsg();
                qm.msg = msgInfo;
                qm.timeoutTime = time + INFO_QUERY_TIMEOUT;
                qm.state = QueryingState.Querying;
                queryingMessages.Add(qm);
            }
            else
            {
                DispatchMessage(msgInfo);
            }
        }
    }

    void DispatchMessage(MsgInfo msg)
    {
        if (onMessageReceived != null)
            onMessageReceived(msg);
        LogMessage(msg);
    }

    /// <summary>
    /// Producer side of the queue, called from RtmProcessor; sender details and time are filled in
    /// later when the message is drained.
    /// </summary>
    public void AddMessages(MessageSource source, long from, string msg)
    {
        var msgInfo = new MsgInfo();
        msgInfo.id = Interlocked.Increment(ref m_sid);
        msgInfo.source = source;
        msgInfo.msg = msg;
        msgInfo.sender = from;
        lock (messages)
            messages.Enqueue(msgInfo);
    }

    /// <summary>
    /// Trims from the front once over MAX_MESSAGE_LOG; for example, with 101 entries RemoveRange(0,
    /// 1) drops the oldest.
    /// </summary>
    void LogMessage(MsgInfo msg)
    {
        messageLog.Add(msg);
        if (messageLog.Count > MAX_MESSAGE_LOG)
            messageLog.RemoveRange(0, messageLog.Count - MAX_MESSAGE_LOG);
    }

    /// <summary>
    /// Returns the first logged message whose id is at least beginId plus everything logged after
    /// it, or null when the log is empty or no id qualifies. The log follows dispatch order, which
    /// can differ from id order when messages wait for sender details: ids [5, 6, 8, 7] with
    /// beginId 7 yield [8, 7].
    /// </summary>
    public MsgInfo[] GetMessageLog(int beginId)
    {
        if (messageLog.Count == 0)
            return null;

        int beginIdx = -1;
        for (int i = 0; i < messageLog.Count; ++i)
        {
            var log = messageLog[i];
            if (beginId <= log.id)
            {
                beginIdx = i;
                break;
            }
        }
        if (beginIdx < 0)
            return null;

        int resultCount = messageLog.Count - beginIdx;
        var result = new MsgInfo[resultCount];
        messageLog.CopyTo(beginIdx, result, 0, resultCount);
        return result;
    }

    // queried sender info or not
    bool GetSenderInfo(ref MsgInfo msg)
    {
        // Looks up the sender by the decimal string of its RTM id; a miss returns false and
        // DispatchMessages parks the message.
        var info = PlayerMgr.Instance.GetInfoById(msg.sender.ToString());
        if (info == null)
            return false;

        FillSenderInfo(ref msg, info);
        return true;
    }

    /// <summary>
    /// The alliance name is copied only when the mapping marks it as specified; otherwise the field
    /// keeps its previous value.
    /// </summary>
    void FillSenderInfo(ref MsgInfo msg, IdNameMapping info)
    {
        msg.senderName = info.userName;
        msg.senderLevel = info.level;
        if (info.allianceNameSpecified)
            msg.senderAllianceName = info.allianceName;
    }

    /// <summary>
    /// For each refreshed mapping, fills every parked message from that sender and marks it
    /// Queried; the next DispatchMessages releases them.
    /// </summary>
    void HandleOnNameCacheUpdated(ICollection<IdNameMapping> names)
    {
        foreach (var name in names)
        {
            var rtmUid = UserIdToRTMId(name.userId);
            var matchedQueryingMsgs = queryingMessages.FindAll(m => m.msg.sender == rtmUid);
            if (matchedQueryingMsgs == null || matchedQueryingMsgs.Count == 0)
                continue;

            foreach (var queryingMsg in matchedQueryingMsgs)
            {
                FillSenderInfo(ref queryingMsg.msg, name);
                queryingMsg.state = QueryingState.Queried;
            }
        }
    }

    /// <summary>
    /// A parked message is Querying until filled or timed out, Queried once filled, and Invalid
    /// after dispatch until it is removed.
    /// </summary>
    public enum QueryingState
    {
        Querying = 0,
        Queried,
        Invalid,
    }

    public class QueryingMsg
    {
        public MsgInfo msg;
        public float timeoutTime;
        public QueryingState state;
    }

    /// <summary>
    /// The RTM id is the numeric user id; long.Parse throws on null or non-numeric input.
    /// </summary>
    public static long UserIdToRTMId(string userId)
    {
        return long.Parse(userId);
    }

    /// <summary>
    /// Reports the seconds since beginTime under "RTM_" plus name, with status 200 on success and
    /// 400 on failure, unless configuration turned tracing off.
    /// </summary>
    public static void TraceService(string name, DateTime beginTime, bool success)
    {
        if (!s_needTraceService)
            return;

        var costS = (float)(DateTime.Now - beginTime).TotalSeconds;
        var uri = "RTM_" + name;
        string statusCode;
        if (success)
            statusCode = "200";
        else
            statusCode = "400";
        OIxnelix.TraceServiceMonitoringThreadSafe(uri, statusCode, costS, 0, 0);
    }

    #region Rtm State Machine

    /// <summary>
    /// Send and channel methods check this, so calls made before the working state are ignored or
    /// return false.
    /// </summary>
    public bool IsWorking
    {
        get { return sm.IsState(workingKey); }
    }

    /// <summary>
    /// Prepare has only an entry action, while connecting and working also run per-frame updates.
    /// </summary>
    void LoadStateMachine()
    {
        sm = SimpleStateMachine.CreateSSM(gameObject, "Rtm Mgr");
        prepareState = new SimpleState(prepareKey);
        prepareState.onEntry = OnEntryPrepare;
        sm.AddState(prepareState);

        connectingState = new SimpleState(connectingKey);
        connectingState.onEntry = OnEntryConnecting;
        connectingState.onUpdate = OnUpdateConnecting;
        sm.AddState(connectingState);

        workingState = new SimpleState(workingKey);
        workingState.onEntry = OnEntryWorking;
        workingState.onUpdate = OnUpdateWorking;
        sm.AddState(workingState);
    }

    void Request()
    {
        SystemMessage.SendRtmInfoReq();
    }

    /// <summary>
    /// Schedules Request through Unity's Invoke by method name, either at once or after
    /// REQUEST_INFO_INTERVAL seconds.
    /// </summary>
    public void RequestInfo(bool now)
    {
        float delay = 0f;
        if (!now)
        {
            delay = REQUEST_INFO_INTERVAL;
        }
        Invoke("Request", delay);
    }

    public void Prepare()
    {
        sm.Transition(prepareKey);
    }

    /// <summary>
    /// GetServer does blocking network work, so it runs on a new thread rather than the main
    /// thread.
    /// </summary>
    void OnEntryPrepare(string previousState)
    {
        Thread th = new Thread(GetServer);
        th.Start();
    }

    public void Connect()
    {
        sm.Transition(connectingKey);
    }

    /// <summary>
    /// Connects at once on a fresh entry; after a drop DisconnectedTime is set, and
    /// OnUpdateConnecting handles the delayed retry.
    /// </summary>
    void OnEntryConnecting(string previousState)
    {
        if (DisconnectedTime == DateTime.MinValue)
            AsyncConnect();
    }

    /// <summary>
    /// Clearing DisconnectedTime before connecting makes the retry fire only once; a failed retry
    /// sets it again through ConnectCallback.
    /// </summary>
    void OnUpdateConnecting()
    {
        if (!autoClose && DisconnectedTime != DateTime.MinValue)
        {
            if ((OUtility.Now - DisconnectedTime).TotalSeconds >= RECONNECT_INTERVAL)
            {
                DisconnectedTime = DateTime.MinValue;
                AsyncConnect();
            }
        }
    }

    public void Work()
    {
        sm.Transition(workingKey);
    }

    void OnEntryWorking(string previousState)
    {
        // The unread counts start with the chat service, once however often it reconnects.
        onMessageReceived -= ChatMessageMonitor.Instance.HandleMessageReceived;
        onMessageReceived += ChatMessageMonitor.Instance.HandleMessageReceived;
        // Seeds tryingChannel one below the stored channel so TryNextWorldChannel probes that
        // channel first: channel 3 with a default max of 10 gives 2, then 3. An invalid channel,
        // or one not below the configured max, starts probing at channel 1.
        var channel = PlayerMgr.Instance.GetLocalPlayer().worldChannel;
        if (IsChannelValid(channel) && channel < GameCore.Configuration.GetInt("WorldChannelDefaultMax", 0))
            tryingChannel = channel - 1;
        else
            tryingChannel = 0;
        TryNextWorldChannel();
    }

    /// <summary>
    /// Applies a channel set elsewhere through changedChannel and sends the request once; later
    /// frames find the channels equal and do nothing.
    /// </summary>
    void OnUpdateWorking()
    {
        if (IsChannelValid(changedChannel) && PlayerMgr.Instance.GetLocalPlayer().worldChannel != changedChannel)
        {
            PlayerMgr.Instance.GetLocalPlayer().worldChannel = changedChannel;
            SystemMessage.SendChangeWorldChannelReq(changedChannel);
        }
    }

    #endregion

    #region rtm channel

    public static int GetChannelMaxNumber()
    {
        return GameCore.Configuration.GetInt("WorldChannelMaxNumber", 0);
    }

    /// <summary>
    /// Valid channels are 1 to 9999 inclusive.
    /// </summary>
    public static bool IsChannelValid(int channel)
    {
        if (channel < 1 || channel > 9999)
            return false;
        return true;
    }

    /// <summary>
    /// Maps a channel to a group id by a fixed offset, so channel 5 becomes 10000005; invalid
    /// channels give 0, which callers treat as no group.
    /// </summary>
    public static long GetWorldChannelGroupId(int channel)
    {
        if (IsChannelValid(channel))
            return 10000000 + channel;
        return 0;
    }

    /// <summary>
    /// Inverse of GetWorldChannelGroupId; group ids outside the channel range give 0.
    /// </summary>
    public static int GetWorldChannel(long groupId)
    {
        int channel = (int)(groupId - 10000000L);
        if (IsChannelValid(channel))
            return channel;
        return 0;
    }

    /// <summary>
    /// Advances to the next channel, wrapping to 1 past 9999, and asks for that group's online
    /// users; the reply goes to the RtmCallBack object.
    /// </summary>
    public void TryNextWorldChannel()
    {
        ++tryingChannel;
        if (!IsChannelValid(tryingChannel))
            tryingChannel = 1;
        rtmClient.client.GetGroupOnlineUsers(GetWorldChannelGroupId(tryingChannel), new RtmCallBack());
    }

    /// <summary>
    /// Returns true only when the join request was sent. Asking for the current channel triggers an
    /// unread check and returns false. The old group is left only when the current channel maps to
    /// a group, and the local player's stored channel is not changed here.
    /// </summary>
    public bool ChangeWorldChannel(int channel)
    {
        if (!IsWorking)
        {
            return false;
        }
        if (!IsChannelValid(channel))
        {
            return false;
        }
        var currentChannel = PlayerMgr.Instance.GetLocalPlayer().worldChannel;
        if (currentChannel == channel)
        {
            Instance.CheckUnread(Instance.Uid);
            return false;
        }
        var currentGroupID = GetWorldChannelGroupId(currentChannel);
        var groupID = GetWorldChannelGroupId(channel);
        if (groupID == 0)
        {
            return false;
        }
        List<long> roles = new List<long>();
        roles.Add(Uid);
        if (currentGroupID != 0)
            rtmClient.client.GroupLeave(currentGroupID, roles, new RtmCallBack());
        rtmClient.client.GroupCreateJoin(groupID, new RtmCallBack());
        return true;
    }
    #endregion
}

/// <summary>
/// Routes RTM client events into RtmMgr: a closed connection starts the timed reconnect, direct
/// messages and alliance or world group messages are queued, and notify and broadcast events are
/// ignored.
/// </summary>
public class RtmProcessor : RtmClientProcessor
{
    public override void EventConnectionClosed()
    {
        Debug.Log(j.StringTable.Get(16269));

        RtmMgr.Instance.Disconnected();
    }

    /// <summary>
    /// Bye and KickedOut only log; neither calls Disconnected, so no reconnect follows from them.
    /// </summary>
    public override void Bye()
    {
        Debug.LogError(j.StringTable.Get(16316));
    }

    public override void KickedOut()
    {
        Debug.LogError(j.StringTable.Get(16365));
    }

    public override void RecvNotify(byte mtype, long from, string message, int time)
    {

    }

    public override void RecvNotifyGroup(byte mtype, long group_id, long from, string message, int time)
    {

    }

    public override void RecvNotifyBroadcast(long from, byte mtype, string message, int time)
    {

    }

    public override void RecvMessage(long from, byte mtype, string message, long mid, int time)
    {
        RtmMgr.Instance.AddMessages(RtmMgr.MessageSource.Player, from, message);
    }

    /// <summary>
    /// Group messages of any type other than alliance or world are dropped.
    /// </summary>
    public override void RecvMessageGroup(long group_id, long from, byte mtype, string message, long mid, int time)
    {
        switch ((RTM_MSG_TYPE)mtype)
        {
            case RTM_MSG_TYPE.GROUP_ALLIANCE:
                RtmMgr.Instance.AddMessages(RtmMgr.MessageSource.Alliance, from, message);
                break;
            case RTM_MSG_TYPE.GROUP_WORLD:
                RtmMgr.Instance.AddMessages(RtmMgr.MessageSource.World, from, message);
                break;
        }
    }

    public override void RecvMessageBroadcast(long from, byte mtype, string message, long mid, int time)
    {

    }
}
