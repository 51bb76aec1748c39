/*
 * Shows a character statue on a campaign node and raises or lowers it as the node bobs and sinks.
 * Subclasses register statues per tag with AddStatue and choose the active one through
 * CurrentStatue. Init runs from the node's onInit. It gives each statue an anchor from preAnchors
 * under the bob_ctrl anchor, and moves bob_ctrl under the level root captured by PreForInit. When
 * the node asks for a preload or post-refresh, OnNodeBobFirstLoad stores the callback and
 * DoingCampaign starts a CharacterLoader load, one at a time. OnInitFinish then shows the current
 * statue and runs the stored callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战役雕像显示
/// </summary>
public abstract class CampaignNodeBasicStatue : CampaignNodeComponent
{
    private const int PRE_ANCHOR_COUNT = 4;

    /// <summary>
    /// Parent of every statue anchor; Init takes it from preAnchors and scales it by 0.4, and
    /// RaiseStatue and LowerStatue tween its position.
    /// </summary>
    public Transform bob_ctrl;
    public Vector3 bob_offset;

    /// <summary>
    /// True while a load started by DoingCampaign is pending; it blocks a second load until
    /// OnInitFinish clears it.
    /// </summary>
    private bool m_isLoading;
    /// <summary>
    /// Whether bob_ctrl was last sent up; RaiseStatue and LowerStatue do nothing when it is already
    /// in the state they would set.
    /// </summary>
    private bool m_isUp;
    /// <summary>
    /// Callback and argument saved by OnNodeBobFirstLoad, run when the statue load ends; the
    /// callback is cleared when the node starts sinking.
    /// </summary>
    private System.Action<object> m_loadCallback;
    private object m_loadedParam;

    protected abstract int CurrentStatue
    {
        get;
    }

    public Transform[] preAnchors;

    /// <summary>
    /// Next free slot in preAnchors; AllocAnchor hands out slots in order and never returns them.
    /// </summary>
    private int preUseIndex;

    /// <summary>
    /// Shared by all instances and set by PreForInit, which has to run before Init for bob_ctrl to
    /// land under the level; while it is null, bob_ctrl is parented to the scene root.
    /// </summary>
    private static Transform currentLevelRoot;

    /// <summary>
    /// Controllers keyed by tag; several tags can map to one controller when they load the same id
    /// (see AddStatue).
    /// </summary>
    private Dictionary<int, StatueCtrl> m_statues = new Dictionary<int, StatueCtrl>();

    /// <summary>
    /// Load state for one statue: the id to load, the anchor the model attaches to, and the
    /// listeners told once the model is placed.
    /// </summary>
    public class StatueCtrl
    {
        public string characterStatueLoadId;
        public Transform anchor;
        public bool loaded;

        private Action<GameObject, object> onInitFinishCollection;

        public event Action<GameObject, object> onInitFinish
        {
            add
            {
                onInitFinishCollection += value;
            }
            remove
            {
                onInitFinishCollection -= value;
            }
        }

        public StatueCtrl()
        {
            characterStatueLoadId = string.Empty;
            // Starts with an empty handler so the delegate is not null when invoked, even after
            // the other listeners are removed.
            onInitFinishCollection = OnNullInitFinish;
        }

        public void OnInitFinish(GameObject asset, object passby)
        {
            // On a missing asset or anchor, listeners get (null, null) and loaded stays false, so
            // a later DoingCampaign call starts the load again.
            if (null == asset)
            {
                Debug.LogWarning("loading statue failed, the asset is null.");
                onInitFinishCollection(null, null);
                return;
            }

            if (null == anchor)
            {
                Debug.LogWarning("initing statue failed, the anchor is null.");
                onInitFinishCollection(null, null);
                return;
            }

            Vector3 originScale = asset.transform.localScale;

            asset.transform.parent = anchor;
            asset.transform.localPosition = Vector3.zero;
            asset.transform.localRotation = Quaternion.identity;

            // Cancels the anchor's own local scale so the model keeps its size: scale 1 under an
            // anchor of scale 0.5 becomes 2. A zero axis skips the division.
            if (anchor.localScale.x != 0 && anchor.localScale.y != 0 && anchor.localScale.z != 0)
            {
                asset.transform.localScale = new Vector3(originScale.x / anchor.localScale.x, originScale.y / anchor.localScale.y, originScale.z / anchor.localScale.z);
            }

            loaded = true;
            onInitFinishCollection(asset, passby);
        }

        static void OnNullInitFinish(GameObject asset, object passby)
        {

        }
    }

    protected CampaignNodeBasicStatue()
    {

    }

    /// <summary>
    /// 增加雕像显示
    /// </summary>
    /// <param name="tag">tag = node_owner.Info.difficulty</param>
    /// <param name="id"></param>
    protected void AddStatue(int tag, string id)
    {
        //检查重复项
        foreach (StatueCtrl ctrl in m_statues.Values)
        {
            // If another tag already uses this id, the new tag maps to that same controller, so
            // one model and one anchor serve both tags.
            if (ctrl.characterStatueLoadId == id)
            {
                m_statues[tag] = ctrl;
                return;
            }
        }

        StatueCtrl statue = new StatueCtrl();
        statue.characterStatueLoadId = id;
        statue.anchor = null;
        statue.loaded = false;

        // Replaces any controller already stored under this tag; Init assigns the anchor later.
        m_statues[tag] = statue;
    }

    /// <summary>
    /// 后续生成处理
    /// </summary>
    private void RefreshStatues()
    {
        // Shows the current tag's anchor and hides the others; it does nothing while that tag has
        // no controller or no anchor yet.
        int key = CurrentStatue;
        StatueCtrl ctrl = m_statues.ContainsKey(key) ? m_statues[key] : null;

        if(null == ctrl || null == ctrl.anchor)
        {
            return;
        }
        
        ctrl.anchor.gameObject.SetActive(true);

        //屏蔽其他,则不会出现同时加载的问题
        foreach (KeyValuePair<int, StatueCtrl> p in m_statues)
        {
            // Tags that share the current controller are skipped by the identity check, so the
            // shared anchor stays visible.
            if (p.Value == null || null == p.Value.anchor || p.Value == ctrl)
            {
                continue;
            }

            p.Value.anchor.gameObject.SetActive(false);
        }
    }

    protected override void OnAwake()
    {
        // preloadHandler and postRefreshHandler both go through OnNodeBobFirstLoad, so the
        // callback the node passes is held until the statue load ends.
        node_owner.onInit += Init;
        node_owner.onBobAwake += OnNodeBobAwake;
        node_owner.onBobEnd += OnNodeBobEnd;
        node_owner.onSinkStart += OnNodeSinkStart;
        node_owner.onSinkAwake += OnNodeSinkAwake;      
        node_owner.onRefresh += OnNodeRefresh;
        node_owner.preloadHandler = OnNodeBobFirstLoad;
        node_owner.postRefreshHandler = OnNodeBobFirstLoad;
    }

    void OnNodeSinkAwake()
    {
        // Drops the pending callback so a load that finishes after sinking starts does not run it.
        m_loadCallback = null;
    }

    void OnNodeBobAwake(object data)
    {
        RefreshStatues();
    }

    protected void OnNodeBobFirstLoad(System.Action<object> calllback, object param)
    {
        // If the node has nothing finished, the callback runs at once and nothing is stored or
        // loaded.
        if (null != node_owner && !node_owner.IsAnyFinish)
        {
            calllback.Invoke(param);

            return;
        }

        m_loadedParam = param;
        m_loadCallback = calllback;

        // The callback runs now only when no load is pending or started; otherwise OnInitFinish
        // runs it later.
        if (!DoingCampaign())
        {
            calllback.Invoke(param);
        }
    }

    private bool DoingCampaign()
    {
        // Returns true if a load is in progress or has just started. Returns false if the current
        // statue is already loaded or has no controller.
        if (m_isLoading)
        {
            return true;
        }

        foreach (KeyValuePair<int, StatueCtrl> p in m_statues)
        {
            if (p.Key != CurrentStatue)
            {
                continue;
            }

            if (p.Value.loaded)
            {
                return false;
            }

            // Set before BeginLoad, so a callback that arrives during the call still finds the
            // flag set and clears it.
            m_isLoading = true;

            StatueCtrl ctrl = p.Value;

            // Removing before adding leaves one subscription when the same controller is loaded
            // again.
            ctrl.onInitFinish -= OnInitFinish;
            ctrl.onInitFinish += OnInitFinish;

            CharacterLoader.BeginLoad(ctrl.characterStatueLoadId, CharacterDef.LoadType.CampaignStatue, ctrl.OnInitFinish, null, false);

            return true;
        }

        return false;
    }

    protected virtual void OnNodeRefresh()
    {
        RefreshStatues();

        // A refresh moves the statue only after the node has finished bobbing: up for a finished
        // node, down otherwise.
        if (node_owner.NodeState == CampaignNode.State.BobEnd)
        {
            if(node_owner.IsFinished)
            {
                RaiseStatue();
            }
            else
            {
                LowerStatue();
            }
        }
    }

    private void RaiseStatue()
    {
        if (m_isUp)
        {
            return;
        }

        m_isUp = true;

        iTween.Stop(bob_ctrl.gameObject);

        // Tweens to the node's original position plus bob_offset over 0.34 s; Stop first keeps a
        // running lower tween from competing with it.
        iTween.MoveTo(bob_ctrl.gameObject, iTween.Hash("time", 0.34f, "position", node_owner.OriginPos + bob_offset, "easetype", iTween.EaseType.easeOutQuad));
    }

    private void LowerStatue()
    {
        if (!m_isUp)
        {
            return;
        }

        m_isUp = false;

        iTween.Stop(bob_ctrl.gameObject);

        // Target is two units below the node's sink position, as given by CalculateBasePosition.
        iTween.MoveTo(bob_ctrl.gameObject, iTween.Hash("delay", 0.01f, "time", 0.34f, "position", CalculateBasePosition(), "easetype", iTween.EaseType.linear));
    }

    private Vector3 CalculateBasePosition()
    {
        return node_owner.SinkPosition + Vector3.down * 2;
    }

    private void OnNodeSinkStart()
    {
        LowerStatue();
    }

    private void OnNodeBobEnd()
    {
        if (node_owner.IsFinished)
        {
            RaiseStatue();
        }
    }

    protected virtual void Init()
    {
        // Takes the first free anchor for bob_ctrl, then one more for each controller still
        // without an anchor; a controller shared by several tags gets only one.
        bob_ctrl = AllocAnchor();

        foreach (StatueCtrl ctrl in m_statues.Values)
        {
            if (null != ctrl.anchor)
            {
                continue;
            }

            ctrl.anchor = AllocAnchor();
            ctrl.anchor.parent = bob_ctrl;

        }

        //父容器换成levelRoot
        bob_ctrl.parent = currentLevelRoot;
        // Shrinks the container to 0.4 of its scale on each Init call; m_isUp starts false, so the
        // first RaiseStatue starts a tween.
        bob_ctrl.localScale *= 0.4f;
        m_isUp = false;
    }

    protected virtual void OnInitFinish(GameObject asset, object passby)
    {
        m_isLoading = false;

        // Checked again in case the current statue changed while loading. If so, that load starts
        // now and the callback waits for it. A failed load is not restarted here.
        if (null != asset && DoingCampaign())
        {
            return;
        }

        // Reached after a failed load, or when the current statue needs no further load; shows it
        // and runs any stored callback.
        RefreshStatues();

        if (null != m_loadCallback)
        {
            m_loadCallback.Invoke(m_loadedParam);
        }
    }

    private Transform AllocAnchor()
    {
        // preUseIndex is post-incremented, so successive calls hand out preAnchors[0], [1], [2]
        // and so on.
        Transform anchor = preAnchors[preUseIndex++];

        return anchor;
    }

    public static void PreForInit()
    {
        // A null current level leaves the previously captured root in place.
        GameObject currLevel = LevelMgr.Instance.Current;

        if (null != currLevel)
        {
            currentLevelRoot = currLevel.transform;
        }
    }

}
