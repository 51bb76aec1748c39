using System;
using System.Collections.Generic;
using Funplus;
using UnityEngine;


public class BIEventHelper : Dictionary<string, object>
{
    public void AddValue(string mainKey, string subKey, object value)
    {
        if (value == null)
        {
            value = string.Empty;
        }
        else if (value.GetType() != typeof(string))
        {
            value = value.ToString();
        }

        var creationRecordValue = new Dictionary<string, object>();
        creationRecordValue.Add("key", subKey);
        creationRecordValue.Add("value", value);
        Add(mainKey, creationRecordValue);
    }
}

/// <summary>
/// OBi class for bi event handling
/// </summary>
public class OBi
{
    // Keys of a screen button's click event (ContextNodeScreen): the screen goes under "d_c1", as in GameUI's events.
    public const string SCREEN = "d_c1";
    public const string UI_BUTTON_CLICKED = "UI_BUTTON_CLICKED";

    private class EventEntry
    {
        public EventEntry(string eventName, string properties)
        {
            this.eventName = eventName;
            this.properties = properties;
        }
        public string eventName;
        public string properties;
    }

    private static bool s_init = false;
    private static bool s_enabled = false;

    private static bool s_hasUserInfo = false;
    private static string s_serverId = null;
    private static string s_userId = null;
    private static string s_userName = null;
    private static string s_userLevel = null;
    private static string s_userVipLevel = null;
    private static bool s_isPaidUser = false;

    private static List<EventEntry> s_queuedEvents = new List<EventEntry>();
    private static BIEventHelper s_biEvent = new BIEventHelper();
    
    public static bool Enabled
    {
        get { return s_enabled; }
        set
        {
            s_enabled = value;
            if (!s_init)
            {
                s_init = true;
                FlushQueuedEvents();
            }
        }
    }

    private static void FlushQueuedEvents()
    {
        foreach (var entry in s_queuedEvents)
        {
            TraceEvent(entry.eventName, entry.properties);
        }
        Debug.Log("BiTraceEvent flushed " + s_queuedEvents.Count + " queued events.");
        s_queuedEvents.Clear();
    }

    public static void TraceEvent(string eventName, BIEventHelper biEvent)
    {
        if (biEvent == null || biEvent.Count == 0)
        {
            return;
        }

        if (!s_init)
        {
            // Queue up events while uninitialized
            s_queuedEvents.Add(new EventEntry(eventName, HSMiniJSON.Json.Serialize(biEvent)));
            return;
        }

        if (!Enabled)
        {
            return;
        }

        TraceEvent(eventName, HSMiniJSON.Json.Serialize(biEvent));
    }

    public static void TraceEvent(string eventName, string properties)
    {
        if (!s_init)
        {
            // Queue up events while uninitialized
            s_queuedEvents.Add(new EventEntry(eventName, properties));
            return;
        }

        if (!Enabled)
        {
            return;
        }

        #if UNITY_STANDALONE
        // BiTraceEvent is not supported on Unity standalone.
        return;
        #else

        if (FunplusSdk.Instance == null || !FunplusSdk.Instance.IsSdkInstalled())
        {
            return;
        }

        try
        {
            FunplusBi.Instance.TraceEvent(eventName, properties);
        }
        catch (Exception ex)
        {
            Debug.LogException(ex);
        }
        #endif  // UNITY_STANDALONE
    }

    public static void LogUserInfoUpdate()
    {
        if (!Enabled)
        {
            return;
        }
        var player = PlayerMgr.Instance.GetLocalPlayer();
        if (player == null)
        {
            return;
        }

        LogUserInfoUpdate(string.Empty, player.m_userId, player.name,
                          player.level.ToString(), player.m_vipLevel, player.IsPaidUser);
    }

    private static void LogUserInfoUpdate(string serverId, string userId, string userName,
                                          string userLevel, string userVipLevel, bool isPaidUser)
    {
        if (!Enabled)
        {
            return;
        }

        if (s_hasUserInfo && serverId == s_serverId && userId == s_userId && userName == s_userName &&
            userLevel == s_userLevel && userVipLevel == s_userVipLevel && isPaidUser == s_isPaidUser)
        {
            return;
        }

        if (FunplusSdk.Instance != null && FunplusSdk.Instance.IsSdkInstalled())
        {
            try
            {
                FunplusSdk.Instance.LogUserInfoUpdate(serverId, userId, userName, userLevel, userVipLevel, isPaidUser);
                Debug.LogFormat("BiLogUserInfoUpdate: serverId={0} userId={1} userName={2} userLevel={3} userVipLevel={4} isPaidUser={5}", serverId, userId, userName, userLevel, userVipLevel, isPaidUser);
                s_hasUserInfo = true;
                s_serverId = serverId;
                s_userId = userId;
                s_userName = userName;
                s_userLevel = userLevel;
                s_userVipLevel = userVipLevel;
                s_isPaidUser = isPaidUser;
            }
            catch (Exception ex)
            {
                Debug.LogWarning("Faild to LogUserInfoUpdate with exception \"" + ex.Message + "\".");
            }
        }
    }

    public static BIEventHelper CreatBIEvent()
    {
        var tmpHelper = new BIEventHelper();

        if (Enabled)
        {
            int level = 1;

            if (PlayerMgr.Instance.GetLocalPlayer() != null)
            {
                level = PlayerMgr.Instance.GetLocalPlayer().level;
            }
            else
            {
                Debug.Log("player not init...");
            }

            tmpHelper.Add("level", level);
        }

        return tmpHelper;
    }

    public static void TraceEventStartWith(string trigger)
    {
        s_biEvent.Clear();
        s_biEvent.AddValue("d_c1", "trigger", trigger);
        OBi.TraceEvent("start_with", s_biEvent);
    }

    public static void HandleServerBiLog(net.velmevel.proto.MsgBiLog logMsg)
    {
        foreach (var log in logMsg.logs)
        {
            TraceEvent(log.@event, log.properties);
        }
    }
}
