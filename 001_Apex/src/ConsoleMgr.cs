/*
 * Records Unity log output into parallel lists of types, one-line summaries and summary-plus-trace
 * entries, all sharing one index per message. SetLogOption subscribes LogCB to
 * Application.logMessageReceived, and ConnectToLog resets the lists before doing so. Clear must
 * have run before any message arrives, since the lists are created there. Each new entry is also
 * pushed to the optional listener with its index, and the Get methods accept that same index.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConsoleMgr
{
    public delegate void ConsoleMessage(string inMessage, int index);
    ConsoleMessage m_consoleListener;


    public ConsoleMessage ConsoleListener
    {
        get { return m_consoleListener; }
        set { m_consoleListener = value; }
    }

    List<LogType> m_logTypes;
    List<string> m_logs;

    public List<string> ConsoleLog
    {
        get { return m_logs; }
    }

    public void ConnectToLog()
    {
        Clear();
        SetLogOption(true);
    }

    bool m_logEnabled;

    public void SetLogOption(bool inEnable)
    {
        // The early return keeps LogCB from being subscribed twice, which would record every
        // message twice.
        if (m_logEnabled == inEnable)
        {
            return;
        }

        m_logEnabled = inEnable;
        if (m_logEnabled)
        {
            Application.logMessageReceived += LogCB;
            Debug.Log("[ConsoleMgr] Enable.");
        }
        else
        {
            Application.logMessageReceived -= LogCB;
            Debug.Log("[ConsoleMgr] Disable.");
        }
    }

    List<string> logCollection;

    public void LogCB(string inMessage, string inTrace, LogType inLogType)
    {
        string info;
        bool needTrace = false;
        // Error and Assert fall to the default branch, so they are labelled [Exception] and their
        // trace is forwarded too.
        switch (inLogType)
        {
            case LogType.Log:
                info = "[Log]";
                break;
            case LogType.Warning:
                info = "[Warning]";
                break;
            case LogType.Exception:
            default:
                info = "[Exception]";
                needTrace = true;
                break;
        }
        // The count before adding is the new entry's index: with three entries stored, this
        // message is tagged [3] and the listener gets 3.
        string formatMsg = string.Format("[{0}][{1}][{2}]  {3}",
            info, ConsoleLog.Count, Time.realtimeSinceStartup, inMessage);

        m_logTypes.Add(inLogType);
        m_logs.Add(formatMsg);

        logCollection.Add(formatMsg + "\n" + inTrace);

        if (m_consoleListener != null)
        {
            m_consoleListener(formatMsg, ConsoleLog.Count - 1);
            if (needTrace)
            {
                m_consoleListener(inTrace, ConsoleLog.Count - 1);
            }
        }
    }


    public void Clear()
    {
        m_logTypes = new List<LogType>();
        m_logs = new List<string>();
        logCollection = new List<string>();
    }

    public string GetDetailLog(int index)
    {
        if (index >= 0 && index < logCollection.Count)
        {
            return logCollection[index];
        }
        return string.Empty;
    }

    public LogType GetLogType(int index)
    {
        if (index >= 0 && index < m_logTypes.Count)
        {
            return m_logTypes[index];
        }
        return LogType.Error;
    }
}
