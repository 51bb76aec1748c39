/*
 * Turns campaign notifications from EventTriggerMgr into the onCampaignFinish C# event. Building
 * the singleton registers it for the campaign type. Each notification's first two arguments are
 * cast to a string id and an int result and passed to subscribers, and any failure is logged
 * rather than thrown back to the notifier.
 */
using System;
using net.velmevel.proto;
using UnityEngine;
using j;

public class EventProviderMgr : IGameEventHandler {
	#region Fields
	private static EventProviderMgr _instance;
	#endregion 

	#region Properties

	/// <summary>
	/// Starts with an empty delegate, so invoking it needs no null check when nobody has
	/// subscribed.
	/// </summary>
	public event Action<string, int> onCampaignFinish = delegate(string campaignId, int result) {};
	

	public static EventProviderMgr Instance{
		get{
			if(_instance == null){
				// Registration happens in the constructor, so campaign events are not received
				// until something first reads Instance.
				_instance = new EventProviderMgr();
			}
			return _instance;
		}
	}
	#endregion

	#region Constructors

	public EventProviderMgr(){
		EventTriggerMgr.Instance.AddTriggerHandler(GameEventType.GAME_EVENT_TYPE_CAMPAIGN, this);
	}
	#endregion
	public void HandleGameEvent(GameEventType type, params object[] args)
	{
        try
        {
		    switch (type)
		    {
			    case GameEventType.GAME_EVENT_TYPE_CAMPAIGN:
				    string campaignId = (string) args[0];
				    int result = (int) args[1];
				    onCampaignFinish(campaignId, result);
				    break;
		    }
        }
        catch(Exception e)
        {
            UnityEngine.Debug.LogError(StringTable.Get(66746) + e.Message + StringTable.Get(66791) + e.StackTrace);
        }
	}
}
