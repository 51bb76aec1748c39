/*
 * Moves a campaign map node between a raised and a sunk position with iTween, and raises events at
 * each stage. Init computes both positions, places the node sunk, and applies material overrides
 * from the node info. Bob and Refresh can be held up by optional handlers that receive a
 * continuation to call when done. The node's collider is enabled only after a bob ends, and is
 * disabled again when a sink begins.
 */
using System;
using UnityEngine;

[SerializeField]
public class CampaignNode : CampaignGraphEntity, IComparable, IDisableObfuscation
{
    public Transform top;
    public Transform bottom;
    public Transform trans;
    public short bobSequence;
    public float bobTotalTime;
    public float sinkTotalTime;
    private Collider col;
    private Vector3 downPos = Vector3.zero;
    private Vector3 orgPos = Vector3.zero;
    private float bobOrSinkHeight;
    private State m_state;
    [HideInInspector]
    public CampaignNodeActiver[] activersList;
    [HideInInspector]
    public CampaignNodeBaseMaterial[] matList;
    /// <summary>
    /// Each event starts with an empty delegate, so it can be raised with no subscribers and
    /// without a null check.
    /// </summary>
    public event Action onNodeTaped = delegate { };
    public event Action onInit = delegate { };
    public event Action<object> onBobAwake = delegate { };
    public event Action onBobStart = delegate { };
    public event Action onBobEnd = delegate { };
    public event Action onSinkAwake = delegate { };
    public event Action onSinkStart = delegate { };
    public event Action onRefresh = delegate { };
    public event Action onRefreshFinish = delegate { };
    public event Action onRegionBobFinish = delegate { };
    /// <summary>
    /// When set, it receives BobAwake and the bob data. The rise starts only when it calls that
    /// callback.
    /// </summary>
    public Action<Action<object>,object> preloadHandler;
    /// <summary>
    /// When set, it receives a callback that raises onRefreshFinish once it finishes.
    /// </summary>
    public Action<Action<object>, object> postRefreshHandler;
    
    public void Init()
    {
        InitPosData();
        InitBaseObj();
        onInit();
    }

    public int CompareTo(object obj)
    {
        // Nodes sort by bobSequence. Any other object compares as smaller than a node.
        if (obj is CampaignNode) return bobSequence.CompareTo((obj as CampaignNode).bobSequence);
        return 1;
    }

    private void OnTap(TapGesture gesture)
    {
        SoundMgr.PlayUISound("campaign_node_click");
        OnTapCallback();
        onNodeTaped();
    }

    public virtual void OnTapCallback()
    {
        if (CanDoCampaign)
        {
            string id = CampaignMgr.Instance.GetUniqueCampaignIdBySelectedDiff(keyName);
            CampaignMgr.Instance.debugCampaignId = id;
            Debug.Log("campaign tester selected: " + id);

            CampaignMgr.Instance.OpenCampaign(id);
        }
    }

    public Vector3 SinkPosition
    {
        get
        {
            return downPos;
        }
    }

    public Vector3 OriginPos
    {
        get
        {
            return orgPos;
        }
    }

    private void InitPosData()
    {
        if (trans == null) trans = this.transform;
        if (top == null) top = trans;
        if (bottom == null) bottom = trans;
        orgPos = trans.position;
        // The sunk position is the original position shifted by the vector from top to bottom.
        downPos = orgPos + bottom.position - top.position;
        // This height is 0 when top and bottom sit at the same place, and then the bob and sink
        // times are zero.
        bobOrSinkHeight = Vector3.Distance(downPos, orgPos);

        col = GetComponent<Collider>();
        // The node starts sunk and cannot be tapped.
        if (col != null) col.enabled = false;

        trans.position = downPos;
        m_state = State.SinkEnd;
    }

    public void Bob(object data)
    {
        if (preloadHandler != null)
        {
            preloadHandler(BobAwake, data);
        }
        else
        {
            BobAwake(data);
        }
    }

    private void BobAwake(object data)
    {
        // data must be a BobData. The same instance has its delay raised below, and is then passed
        // on to onBobAwake.
        BobData new_data = (BobData)data;

        m_state = State.Bob;

        if (trans != null)
        {
            // Stopping first lets a bob interrupt a sink, and the rise starts from wherever the
            // node currently is.
            iTween.Stop(trans.gameObject);
            // The time scales with the distance left to travel. With a height of 2, a node 1 below
            // the top and a bobTotalTime of 0.8, t is 0.4.
            float t = bobOrSinkHeight > 0 ? Vector3.Distance(orgPos, trans.position) / bobOrSinkHeight * bobTotalTime : 0f;
            iTween.MoveTo(trans.gameObject, iTween.Hash("position", orgPos, "time", t, "delay", new_data.delay, "easetype", iTween.EaseType.easeInOutQuart, "oncomplete", "OnBobEnd", "oncompletetarget", gameObject, "onstart", "OnBobStart", "onstarttarget", gameObject));
            // In that example, the delay grows by 0.2, so anything else given this BobData starts
            // halfway through this node's rise.
            new_data.delay += t * 0.5f;
        }
        onBobAwake(new_data);
    }

    protected virtual void OnBobStart()
    {
        onBobStart();
    }

    protected virtual void OnBobEnd()
    {
        // Taps are accepted only once the node is fully up.
        if (col != null) col.enabled = true;
        m_state = State.BobEnd;
        onBobEnd();
    }

    public float Sink(float delay = 0)
    {
        if (col != null) col.enabled = false;

        iTween.Stop(trans.gameObject);

        m_state = State.Sink;

        // The time is proportional to the remaining drop. A fully raised node with a sinkTotalTime
        // of 0.5 takes 0.5 seconds. The returned t lets callers wait for the sink.
        float t = bobOrSinkHeight > 0 ? Vector3.Distance(downPos, trans.position) / bobOrSinkHeight * sinkTotalTime : 0f;
        iTween.MoveTo(trans.gameObject, iTween.Hash("position", downPos, "time", t, "delay", delay, "easetype", iTween.EaseType.linear, "onstart", "OnSinkStart", "onstarttarget", gameObject, "oncomplete", "OnSinkEnd", "oncompletetarget", gameObject));
        // A sink cancels any pending region bob finish.
        CancelInvoke("TriggerRegionBobFinish");
        onSinkAwake();
        return t;
    }

    protected virtual void OnSinkStart()
    {
        onSinkStart();
    }

    protected virtual void OnSinkEnd()
    {
        m_state = State.SinkEnd;
    }

    public virtual void RegionBobFinish(float delay)
    {
        // Calling this again restarts the timer, so only the latest call raises onRegionBobFinish.
        CancelInvoke("TriggerRegionBobFinish");
        Invoke("TriggerRegionBobFinish", delay);
    }

    private void TriggerRegionBobFinish()
    {
        onRegionBobFinish();
    }

    private void InitBaseObj()
    {
        if (Info == null)
        {
            Debug.LogError("Error when load base obj. node id = " + keyName);
            return;
        }

        foreach (CampaignNodeBaseMaterial mat_info in matList)
        {
            // Node info can override each base material's active and unable material names. Empty
            // values keep the existing names.
            if (!string.IsNullOrEmpty(Info.baseActiveMat)) mat_info.am = Info.baseActiveMat;
            if (!string.IsNullOrEmpty(Info.baseUnableMat)) mat_info.dm = Info.baseUnableMat;
        }
    }

    public class BobData
    {
        public float delay;
    }

    public void Active(bool active)
    {
        foreach (var activer in activersList) activer.Active(this, active);
    }

    public void Refresh()
    {
        // Refresh happens only while the region view is showing this node's chapter.
        if (!CampaignMgr.Instance.IsRegionView 
            || (CampaignMgr.Instance.RegionNo != Info.chapter))
        {
            return;
        }
        onRefresh();
        if (postRefreshHandler != null)
        {
            postRefreshHandler(OnAsyncRefreshEnd, null);
        }
        else
        {
            onRefreshFinish();
        }
    }

    private void OnAsyncRefreshEnd(object param)
    {
        onRefreshFinish();
    }

    public State NodeState
    {
        get
        {
            return m_state;
        }
    }

    /// <summary>
    /// Bob and Sink mean a move is under way. BobEnd and SinkEnd mean the node has settled.
    /// </summary>
    public enum State
    {
        Bob,
        Sink,
        BobEnd,
        SinkEnd
    };
}
