/*
 * Sends the manor-enter request when it starts and retries at a configured real-time interval
 * until OnManorEntered destroys it. One helper is tracked through a static instance, and a newer
 * helper destroys the older one. Each check resends only if the network monitor no longer holds
 * the request as pending. The interval is read from configuration once and defaults to 1 second.
 */
using UnityEngine;
public class EnterCityHelper : MonoBehaviour
{
	// The city's level (ManorMgr loads it through LevelMgr), and the custom tag that only previews it.
	public const string CITY1 = "City1";
	public const string MODE_PREVIEW = "Preview";

	private static EnterCityHelper s_instance = null;
	private static float s_checkInterval = 0f;
	private float m_nextCheckTime = 0f;

	private void Awake ()
	{
		if (s_instance != null)
		{
			// Destroy on the component removes only the helper, not its GameObject.
			Destroy (s_instance);
		}
		s_instance = this;
		
		// Being static, the interval is read once and kept for later helpers.
		if (s_checkInterval <= 0f)
		{
			s_checkInterval = GameCore.Configuration.GetFloat ("Login.EnterCityHelper.Interval", 1f);
		}
	}
	
	private void OnDestroy ()
	{
		if (s_instance == this)
		{
			s_instance = null;
		}
	}
	
	private void Start ()
	{
		SendManorEnter ();
	}
	
	private void Update ()
	{
		float fCurrentTime = Time.realtimeSinceStartup;
		// Zero means nothing is scheduled. With an interval of 1, a send at 10.0 checks at 11.0,
		// and a request still pending then moves the next check to 12.0.
		if (m_nextCheckTime != 0f && m_nextCheckTime <= fCurrentTime)
		{
			RetryManorEnter ();
			ScheduleNextCheck ();
		}
	}
	
	private void ScheduleNextCheck ()
	{
		m_nextCheckTime = Time.realtimeSinceStartup + s_checkInterval;
	}
	
	private void SendManorEnter ()
	{
		ManorMessage.SendManorEnterReq ();
		ScheduleNextCheck ();
		Debug.Log ("Send ManorEnter & ListBuilder");
	}
	
	private void RetryManorEnter ()
	{
		if (ONetworkClient.Instance.Monitor.HasRequest (net.velmevel.proto.MessageId.MSG_MANOR_ENTER_REQ))
		{
			Debug.Log ("ManorEnter request still pending");
			return;
		}
		
		Debug.LogWarning ("Cant Show Main City, retry ManorEnter");
		SendManorEnter ();
	}
	
	public static void OnManorEntered ()
	{
		if (s_instance == null)
		{
			return;
		}
		// Destroying the component triggers OnDestroy, which clears s_instance.
		Destroy (s_instance);
		Debug.Log ("Manor Entered, enter city helper destroyed");
	}
}
