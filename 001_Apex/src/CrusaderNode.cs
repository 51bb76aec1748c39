/*
 * Scene node for one crusade level. InitSceneInfo collects the hero anchor points under
 * toc_node_anchor and puts a new parent transform above the bob anchor, so the whole group can be
 * tweened between a raised and a sunk position. Because that call creates m_top and m_heroAnchors,
 * it must come before Init, Clear, Bob, Sink and SetChest. Taps on a level that can be checked
 * open its detail view, and the node can hold a chest parented to the moving top. State changes
 * are sent as messages to node_notify.
 */
using UnityEngine;
using net.velmevel.proto;

public class CrusaderNode : MonoBehaviour, IDisableObfuscation
{
    /// <summary>
    /// The level this node stands for; it is checked with CrusaderMgr.CanCheckRound and stored in
    /// inLv on entry.
    /// </summary>
    public int toc_level = 0;

    public Transform toc_node_anchor;
    public Transform toc_bob_anchor;
    /// <summary>
    /// Offsets from the bob anchor's starting position: bottom gives the sunk point and top gives
    /// the raised point.
    /// </summary>
    public Vector3 toc_bob_bottom;
    public Vector3 toc_bob_top;
    /// <summary>
    /// Time for a full trip between the two points; shorter trips are scaled down.
    /// </summary>
    public float toc_bob_time;
    public float toc_sink_time;
    public iTween.EaseType toc_bob_easetype;
    public iTween.EaseType toc_sink_easetype;
    public GameObject node_notify;
    public CrusaderVisualPulse[] node_pulse;

    private CrusaderVisualPos[] m_heroAnchors;
    private Vector3 m_sinkPos;
    private Vector3 m_bobPos;
    /// <summary>
    /// Distance between the sunk and raised points, used to scale tween times.
    /// </summary>
    private float m_totalPosDis;

    private Transform m_top;
    public Transform Top
    {
        get { return m_top; }
    }
    private float m_enterTime;

    private GameObject m_tocChest;

    public void InitSceneInfo()
    {
        if (toc_node_anchor == null)
        {
            toc_node_anchor = transform;
        }
        RecordHeroAnchor();

        RecordPosBob();
        InitPos();
    }

    void InitPos()
    {
        // The node starts raised.
        m_top.position = m_bobPos;
        NotifyMessage("InitPos");
    }

    void RecordPosBob()
    {
        // The new transform takes the anchor's place in the hierarchy and the anchor becomes its
        // child. Setting Transform.parent keeps world positions, so the layout is unchanged while
        // moving m_top now moves everything under the anchor.
        m_top = new GameObject("top_of_" + toc_bob_anchor.gameObject.name).transform;
        m_top.position = toc_bob_anchor.position + toc_bob_top;
        m_top.parent = toc_bob_anchor.parent;
        toc_bob_anchor.parent = m_top;

        // Both points come from the anchor's own position, which the reparenting above left where
        // it was.
        m_sinkPos = toc_bob_anchor.position + toc_bob_bottom;
        m_bobPos = m_top.position;

        m_totalPosDis = Vector3.Distance(m_sinkPos, m_bobPos);
    }

    void RecordHeroAnchor()
    {
        if (toc_node_anchor == null) { return; }

        m_heroAnchors = toc_node_anchor.GetComponentsInChildren<CrusaderVisualPos>();
    }

    public void Init(int heroIndex, Transform trans)
    {
        // An index outside the collected anchors is logged and ignored.
        if (m_heroAnchors.Length <= heroIndex || heroIndex < 0)
        {
            Debug.LogWarning("Crusader Visual error configure in crusader node level =" + toc_level);
            return;
        }

        m_heroAnchors[heroIndex].SetHero(trans);
    }

    public void Clear()
    {
        if (m_tocChest != null)
        {
            DestroyImmediate(m_tocChest);
        }

        foreach (CrusaderVisualPos anchor in m_heroAnchors)
        {
            if (anchor == null) { continue; }
            anchor.Clear();
        }
    }

    public void Bob()
    {
        // Stopping any running tween first keeps a sink and a bob from moving the same transform
        // at once.
        iTween.Stop(m_top.gameObject);
      
        // Example: a full trip of 2 units with toc_bob_time 1 s, starting 0.5 units from the
        // raised point, gives a 0.25 s tween, so a sink cut short rises at the usual speed.
        float dis = Vector3.Distance(m_top.position, m_bobPos);
        float factor = dis / m_totalPosDis;
        iTween.MoveTo(m_top.gameObject, iTween.Hash("time", toc_bob_time * factor,
                                                        "easetype", toc_bob_easetype,
                                                        "position", m_bobPos,
                                                        "oncomplete", "OnBobEnd",
                                                        "oncompletetarget", this.gameObject));
    }

    void OnBobEnd()
    {
        NotifyMessage("OnBobEnd");
    }

    public void Sink()
    {
        // BeginSink is sent before the tween starts; nothing is sent when the sink ends.
        NotifyMessage("BeginSink");

        iTween.Stop(m_top.gameObject);
     
        float dis = Vector3.Distance(m_top.position, m_sinkPos);
        float factor = dis / m_totalPosDis;
        iTween.MoveTo(m_top.gameObject, iTween.Hash("time", toc_sink_time * factor,
                                                        "easetype", toc_sink_easetype,
                                                        "position", m_sinkPos,
                                                        "oncomplete", "OnSinkEnd",
                                                        "oncompletetarget", this.gameObject));
    }

    void OnSinkEnd()
    {
    }

    void NotifyMessage(string msg)
    {
        if (node_notify != null)
        {
            node_notify.SendMessage(msg, this, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Shared by all nodes: the level whose detail is open, or -1. While it is 0 or more, taps on
    /// every node are ignored.
    /// </summary>
    public static int inLv = -1;
    void OnTap(TapGesture gesture)
    {
        if (inLv >= 0) { return; }
        if (CrusaderMgr.Instance.CanCheckRound(toc_level))
        {//this is the toc lv can player
            CrusaderConfig cameraCtrl = CrusaderVisualMgr.Instance.CameraCtrl;
            // Taps are also ignored when there is no camera controller or it is busy.
            if (cameraCtrl == null || cameraCtrl.IsBusy()) { return; }

            m_enterTime = Time.time;
            EnterLevel();
        }
    }

    void EnterLevel()
    {
        inLv = toc_level;
        CrusaderVisualMgr.Instance.EnterDetail(inLv, false);
    }
    
    /// <summary>
    /// Set chest on the current node
    /// </summary>
    public void SetChest()
    {
        // An existing chest is reused; a new one is loaded only when none is held.
        if (m_tocChest == null)
        {
            m_tocChest = CrusaderPrefabs.Instance.GetNewTocChest();
            if (m_tocChest == null)
            {
                Debug.LogWarning("could not found toc chest prefab in resources path.");
                return;
            }
        }
        // Parented to Top so it rises and sinks with the node; it sits at Top's origin and turns
        // to match the node.
        m_tocChest.transform.parent = Top;
        m_tocChest.transform.localPosition = Vector3.zero;
        m_tocChest.transform.rotation = transform.rotation;
    }

    public void OpenChest()
    {
        if (m_tocChest == null)
        {
            return;
        }
        Animator anim = m_tocChest.GetComponentInChildren<Animator>();
        if (anim == null)
        {
            return;
        }
        // Plays the chest's open animation through the first Animator found on it or its children.
        anim.SetTrigger("Open");
    }

    public void ResetHandle()
    {
        NotifyMessage("ResetHandle");
    }

    /// <summary>
    /// Starts or stops each pulse effect on the node; a null array is skipped.
    /// </summary>
    public void Active(bool active)
    {
        if(node_pulse!=null)
        {
            foreach(CrusaderVisualPulse pulse in node_pulse)
            {
                if(active)
                {
                    pulse.Active();
                }
                else
                {
                    pulse.Disable();
                }
            }    
        }
    }
}
