/*
 * Tracks outstanding client requests in an ordered list and shows a Connecting dialog while the
 * request at the front of the list has been pending longer than the tolerance. BeginRequest
 * records a request and returns its id. EndRequest removes the request with that id. Update must
 * be called regularly, and it opens or closes the dialog only when the waiting state changes. Root
 * messages are never tracked.
 */
using UnityEngine;
using System.Collections.Generic;
using net.velmevel.proto;

public class NetworkMonitor
{
	public class RequestInfo
	{
		public int id;
		public string info;
		public float beginTime;
		public MessageId msg;
	}

	public const int INVALID_REQ_ID = 0;

	#region Root Messages

	/// <summary>
	/// Root messages are those which are sent out by server directly without request from client
	/// </summary>
	private static MessageId[] rootMessageIds = new MessageId[] {
		MessageId.MSG_PLAYER_PUSH_EVENT_NTY,
	};

	#endregion

	private int mRequestIdCount;

	private bool mConnectDisplay;
	private bool mConnectingOpened;
	private List<RequestInfo> mRequests = new List<RequestInfo>();
	private float mTolerance = 1f;
	private HashSet<int> mRootMessages = new HashSet<int>();

	public NetworkMonitor(float tolerance)
	{
		mTolerance = tolerance;

		// populate root message set
		foreach (var id in rootMessageIds)
			mRootMessages.Add((int)id);
	}

	private bool IsRoot(MessageId msg)
	{
		return mRootMessages.Contains((int)msg);
	}

	public bool InConnectDisplay()
	{
		return mConnectDisplay;
	}

	public void Update()
	{
		var beginTime = FirstRequestBeginTime;
		// With an empty list the value is -1, so there is no wait. For example, with a tolerance
		// of 1 and a front request begun at 10.0, Now = 11.5 gives 1.5 > 1, so the dialog is
		// shown.
		var connectNow = beginTime >= 0f && Now - beginTime > mTolerance;
		// The dialog is only opened or closed when the state flips, not on every frame.
		if (connectNow == mConnectDisplay) return;

		mConnectDisplay = connectNow;
		if (connectNow)
		{
			var connecting = new UIConnectingInfo { text = FirstRequestInfo };
			var result = GameUI.OpenDialog(DialogFormID.Connecting, connecting, string.Empty);
			// A queued dialog also counts as opened, so that it gets closed later.
			if (result == GameUI.OpenDialogResult.Success || result == GameUI.OpenDialogResult.Queued)
				mConnectingOpened = true;
		}
		else if (mConnectingOpened)
		{
			GameUI.CloseDialog(DialogFormID.Connecting);
			mConnectingOpened = false;
		}
	}

	public int BeginRequest(MessageId msg, string info = null, bool instant = false)
	{
		// Root messages return 0, which EndRequest ignores.
		if (IsRoot(msg)) return INVALID_REQ_ID;

		var req = new RequestInfo();
		// Pre-increment makes ids start at 1, so a tracked request never gets INVALID_REQ_ID.
		req.id = ++mRequestIdCount;
		req.info = info;
		req.msg = msg;
		if (instant)
		{
			// An instant request has a begin time of 0 and sits at the front of the list, so Now -
			// 0 exceeds the tolerance almost immediately and the dialog shows on the next Update.
			req.beginTime = 0f;
			mRequests.Insert(0, req);
		}
		else
		{
			req.beginTime = Now;
			mRequests.Add(req);
		}
		return req.id;
	}

	public void EndRequest(int id)
	{
		if (id == INVALID_REQ_ID) return;

		int index = mRequests.FindIndex(x => x.id == id);
		if (index < 0 || index >= mRequests.Count) 
		{
			Debug.LogWarning("Can't find the request id: " + id);
			return;
		}

		mRequests.RemoveAt(index);
	}

	public bool HasRequest(MessageId msg)
	{
		if (mRequests.Count == 0) return false;

		return mRequests.Exists(x => x.msg == msg);
	}

	private float FirstRequestBeginTime
	{
		get
		{
			if (mRequests.Count == 0) return -1f;
			return mRequests[0].beginTime;
		}
	}

	private string FirstRequestInfo
	{
		get
		{
			if (mRequests.Count == 0) return null;
			return mRequests[0].info;
		}
	}

	private float Now
	{
		get { return Time.realtimeSinceStartup; }
	}
}
