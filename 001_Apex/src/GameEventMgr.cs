/*
 * Loads event definitions from two spreadsheets into static tables and tracks which events the
 * server reports as running. ResEventAction and ResEventInfo each read one row, column by column.
 * LoadResources groups action rows by event id and appends info rows to a flat list. The singleton
 * stays inert until InitEventList receives the server's list through HandleEventDataRsq. After
 * that, Update re-requests the list every UPDATE_INTERVAL seconds of real time, and IsEventActive
 * checks ids against the latest list.
 */
using UnityEngine;
using System.Collections.Generic;
using net.velmevel.proto;
using j;

public class ResEventAction 
{
	public string eventID;
	public GameEventType actionType;
	public string requireID;
	public int requireLevel;
	public string rewardThing;
	public string rewardID;
	public int rewardCount;
	public int limitCount;

	public void LoadFrom(Spreadsheet sheet, string tab, int row)
	{
		eventID = sheet.GetValue(tab, StringTable.Get(66902), row, string.Empty);
		actionType = GlobalConfig.ParseContainEnum<GameEventType>(sheet.GetString(tab, StringTable.Get(66917), row, string.Empty));
		requireID = sheet.GetValue(tab, StringTable.Get(66938), row, string.Empty);
		// Missing cells fall back to the given defaults: empty strings for text and 0 for numbers.
		requireLevel = sheet.GetInt(tab, StringTable.Get(66957), row, 0);
		rewardThing = sheet.GetValue(tab, StringTable.Get(66982), row, string.Empty);
		rewardID = sheet.GetValue(tab, StringTable.Get(67005), row, string.Empty);
		rewardCount = sheet.GetInt(tab, StringTable.Get(67022), row, 0);
		limitCount = sheet.GetInt(tab, StringTable.Get(67045), row, 0);

	}
}

public class ResEventInfo
{
	public string eventID = string.Empty;
	public EventStartType startType = EventStartType.DayOfWeek;
	public string startTime = string.Empty;
	public int keepTime;

	public void LoadFrom(Spreadsheet sheet, string tab, int row)
	{
		eventID = sheet.GetValue(tab, StringTable.Get(66902), row, string.Empty);
		startType = GlobalConfig.ParseContainEnum<EventStartType>(sheet.GetString(tab, StringTable.Get(67066), row, string.Empty));
		startTime = sheet.GetValue(tab, StringTable.Get(67085), row, string.Empty);
		keepTime = sheet.GetInt(tab, StringTable.Get(67104), row, 0);
	}
}

/// <summary>
/// Game event mgr. The manager of all game events including special campaigns
/// </summary>
public class GameEventMgr : MonoBehaviour 
{
    #region Constants
	private const float UPDATE_INTERVAL = 15f;
	#endregion

    #region Fields

	/// <summary>
	/// The event list.
	/// Used to detect which campaign is in progress
	/// </summary>
	public List<EventInfo> m_eventList;

    private static GameEventMgr s_instance = null;
	/// <summary>
	/// These tables are static and only ever appended to, so each further LoadResources call adds
	/// every row again.
	/// </summary>
	private static List<ResEventInfo> s_evenInfos = new List<ResEventInfo>();
	private static Dictionary<string, List<ResEventAction>> s_EventActions = new Dictionary<string, List<ResEventAction>>();

	private float updateTime;
	private bool m_isInit;

	#endregion

	#region Properties

    public static GameEventMgr Instance
    {
        get
        {
            if (s_instance == null) 
			{
                s_instance = new GameObject(StringTable.Get(66835)).AddComponent<GameEventMgr>();
                DontDestroyOnLoad(s_instance);                
            }
            return s_instance;
        }
    }
	#endregion
	public void Initialize()
	{
		LoadResources ();
	}

	private void LoadResources()
	{
		Spreadsheet sheet = new Spreadsheet(StringTable.Get(66860));
		
		foreach(string tab in sheet.Categories)
		{
			for(int i =0; i<sheet.GetNumRows(tab); i++)
			{
				ResEventAction data = new ResEventAction();
				data.LoadFrom(sheet, tab, i);
				List<ResEventAction> actionList;
				// Rows that share an eventID collect into one list in sheet order, even when they
				// come from different tabs.
				if(!s_EventActions.TryGetValue(data.eventID,out actionList))
				{
					actionList = new List<ResEventAction>();
					s_EventActions.Add(data.eventID,actionList);
				}
				actionList.Add(data);
				s_EventActions[data.eventID] = actionList;
			}
		}

		sheet = new Spreadsheet (StringTable.Get(66883));
		
		foreach(string tab in sheet.Categories)
		{
			for(int i =0; i<sheet.GetNumRows(tab); i++)
			{
				ResEventInfo data = new ResEventInfo();
				data.LoadFrom(sheet, tab, i);
				s_evenInfos.Add(data);
			}
		}
	}


    private void Update()
	{
		// Update and IsEventActive do nothing until the first event list arrives with the
		// player's data.
		if (!m_isInit)
			return;

		// realtimeSinceStartup is unaffected by Time.timeScale, so polling continues while game
		// time is scaled. updateTime starts at 0, so the first frame after init requests at once.
		// For example, init at 100 s sends at 100, then at 115.
		float currTime = Time.realtimeSinceStartup;
		if (updateTime <= currTime)
		{
			SendEventDataReq();
			updateTime = currTime + UPDATE_INTERVAL;
		}
	}

	public void InitEventList(List<EventInfo> eventList)
	{
		// Keeps the given list object itself, and each later response replaces it.
		this.m_eventList = eventList;
		m_isInit = true;
	}

	/// <summary>
	/// This function is used to determine which campaign is active at current time
	/// </summary>
	/// <param name="eventId">Event identifier.</param>
	public bool IsEventActive(string eventId)
	{
		if (!m_isInit)
			return false;

		// An event counts as active just by having its id in the latest server list; no start or
		// keep times are checked here.
		foreach(EventInfo info in this.m_eventList)
		{
			if (info.eventId == eventId)
			{
				return true;
			}
		}

		return false;
	}

	public static void SendEventDataReq()
	{
		ONetworkClient.Instance.RequestServer(MessageId.MSG_EVENT_DATA_REQ, null);
	}

	public static void HandleEventDataRsq(MsgEventDataRsp rsp)
	{
		// Goes through Instance, so a response that arrives before anything has touched the
		// singleton creates it here.
		GameEventMgr.Instance.InitEventList (rsp.eventList);
	}
}
