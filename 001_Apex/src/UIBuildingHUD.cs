/*
 * Draws a HUD over a building in the world. Create clones a cached prefab under HUDRoot and makes
 * it follow the building's "HUD" child, or the building itself if that child is missing. Three
 * flags, alliance apply, shop ready and fortune teller ready, pick one State, and only the
 * StateCfg roots tagged with that state are active. Each property setter calls UpdateState only
 * when its value changes, and SwitchState does nothing when the state is unchanged. The cancel
 * button forwards to m_cancelable when one is set.
 */
using System;
using UnityEngine;

using net.velmevel.proto;
public class UIBuildingHUD : MonoBehaviour
{
    const float UPDATE_INTERVAL = 0.1f;

    [Serializable]
    public class StateCfg
    {
        public State state;
        public Transform root;
    }

    public enum State
    {
        Init,
        Idle,
        AllianceApply,
        ShopReady,
        FortuneTellerReady,
    }


    /// <summary>
    /// The event starts with an empty handler, so raising it needs no null check.
    /// </summary>
    public event Action<BuildingType> onCollectClicked = (a) => {};

	public Color UnlockNameColor;
	public Color LockNameColor;
    /// <summary>
    /// The prefab is loaded once and shared by every building HUD.
    /// </summary>
    static GameObject s_hudPrefab;

    public UILabel labelName;
    UILabel m_labelTime;
    public UIButton buttonCancel;
    public StateCfg[] states;

    State m_currentState;
    bool m_shopReady;
    bool m_fortuneTellerReady;
    bool m_allianceApply;
    float m_deltaTime;

    DateTime m_timeComplete;
    int m_timeTotalSec;
    ICancelable m_cancelable;

    public Animator guideFx;
    

    // factory

    public static UIBuildingHUD Create(Transform building)
    {
        if (HUDRoot.go == null)
            return null;

        GameObject go = null;

        if (s_hudPrefab == null)
            s_hudPrefab = Resources.Load("Game/hud_building", typeof(GameObject)) as GameObject;
        go = s_hudPrefab;

        if (go == null)
            return null;

        var gameObj = NGUITools.AddChild(HUDRoot.go, go);
        var hud = gameObj.GetComponent<UIBuildingHUD>();
        if (hud == null)
        {
            UnityEngine.Object.Destroy(gameObj);
            return null;
        }

        // A null building leaves the follow target null; a building without a "HUD" child is
        // followed directly.
        var t = building == null ? null : building.Find("HUD");
        if (t == null)
            t = building;

        var followTarget = gameObj.AddComponent<UIFollowTarget>();
        followTarget.target = t;
        return hud;
    }

    public bool AllianceApply
    {
        get
        {
            return m_allianceApply;
        }
        set
        {
            if (m_allianceApply == value)
                return;
            m_allianceApply = value;

            UpdateState();
        }
    }

    public bool FortuneTellerReady
    {
        get
        {
            return m_fortuneTellerReady;
        }
        set
        {
            if (m_fortuneTellerReady == value)
                return;
            m_fortuneTellerReady = value;

            UpdateState();
        }
    }

    public bool ShopReady
    {
        get
        {
            return m_shopReady;
        }
        set
        {
            if (m_shopReady == value)
                return;
            m_shopReady = value;

            UpdateState();
        }
    }

    void Awake()
    {
        if (buttonCancel != null)
        {
            EventDelegate.Add(buttonCancel.onClick, HandleOnButtonCancelClick);
        }

        // m_currentState starts at Init, so this first call always switches to a real state and
        // sets every root's visibility.
        UpdateState();
    }

    void Update()
    {
    }

    public void ResetFollowTarget(Transform building)
    {
        var spotTrans = building == null ? null : building.Find("HUD");
        if (spotTrans == null)
            spotTrans = building;

        var followTarget = GetComponent<UIFollowTarget>();
        // This expects the UIFollowTarget added by Create; ForceUpdatePos moves the HUD at once
        // instead of waiting for the next follow update.
        followTarget.target = spotTrans;
        followTarget.ForceUpdatePos(false);
    }

	public void SetName(string name, bool isLock)
	{
		if (labelName != null)
		{
			labelName.text = UIUtility.GetLocal(name, false);
			labelName.color = isLock ? LockNameColor : UnlockNameColor;
		}
	}

    void ShowGuideAnimation()
    {
        if (m_currentState == State.Idle)
        {
            // The guide animation plays only if an Idle entry has a root and guideFx is assigned.
            foreach (var item in states) 
            {
                if (item.root != null && item.state == m_currentState && guideFx != null)
                {
                    guideFx.Play(0);
                    guideFx.enabled=true;

                }
            }
        }
    }

    public void Show()
    { 
        NGUITools.SetActive(gameObject, true);

        ShowGuideAnimation();
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }

    void HandleOnButtonCancelClick()
    {
        if (m_cancelable == null)
            return;
        m_cancelable.CancelIt();
    }

    void UpdateState()
    {
        // The order sets priority: with shop and alliance both true the state is ShopReady, and
        // fortune teller beats both.
        var state = State.Idle;
        if (FortuneTellerReady)
            state = State.FortuneTellerReady;
        else if (ShopReady)
            state = State.ShopReady;
        else if (AllianceApply)
            state = State.AllianceApply;

        SwitchState(state);
    }

    void SwitchState(State st)
    {
        // Roots are toggled only on a real state change, so calling this repeatedly with the same
        // state costs nothing.
        if (m_currentState == st)
            return;

        foreach (var state in states)
        {
            if (state.root != null)
            {
                NGUITools.SetActive(state.root.gameObject, state.state == st);
            }
        }

        m_currentState = st;
    }
}
