/*
 * Drives a city character between two states, Idle and Walk, through a SimpleStateMachine.
 * Entering a state plays the matching animation from the city config by name. Triggers are checked
 * each update and when an animation finishes. Walk moves to Walk, while Idle or "hide" moves to
 * Idle. The config must be a MeshAnimatorConfigCity with idle and walk assigned, or entering a
 * state throws.
 */
using UnityEngine;


public class MeshAnimatorControllerCity : MeshAnimatorController
{
    const string STATE_IDLE = "Idle";
    const string STATE_WALK = "Walk";

    MeshAnimatorConfigCity m_realConfig;
    SimpleStateMachine m_sm;

    public override void Initialize(MeshAnimatorAdapter adapter)
    {
        base.Initialize(adapter);
        
        // Queued before the machine starts in Idle, so the first trigger check in Idle moves on to
        // Walk.
        SetBool(STATE_WALK, true);

        m_realConfig = m_config as MeshAnimatorConfigCity;

        CreateStateMachine(adapter.gameObject);
    }

    /// <summary>
    /// AddComponent enables the component before Initialize runs, so the machine is still null on
    /// that first call. Later re-enables reset to Idle.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        if (m_sm != null)
        {
            m_sm.Transition(STATE_IDLE);
        }
    }

    void CreateStateMachine(GameObject go)
    {
        m_sm = SimpleStateMachine.CreateSSM(go, "MeshAnimatorControllerCity");

        SimpleState state = null;

        state = new SimpleState(STATE_IDLE);
        state.onEntry = OnEnterIdle;
        state.onUpdate = OnUpdateIdle;
        m_sm.AddState(state);

        state = new SimpleState(STATE_WALK);
        state.onEntry = OnEnterWalk;
        state.onUpdate = OnUpdateWalk;
        m_sm.AddState(state);

        m_sm.Transition(STATE_IDLE);
    }

    public override string State
    {
        get { return m_sm.State; }
    }

    protected override void OnAnimationFinished(string anim)
    {
        string state = m_sm.State;

        // Only finishes in Idle or Walk are handled; any other state name does nothing.
        switch(state)
        {
            case STATE_IDLE:
            {
                if(CheckTrigger(STATE_WALK))
                {
                    m_sm.Transition(STATE_WALK);
                }
                break;
            }
            case STATE_WALK:
            {
                // Short-circuit: when the Idle trigger is set, "hide" is not checked and stays
                // pending.
                if (CheckTrigger(STATE_IDLE) || CheckTrigger("hide"))
                {
                    m_sm.Transition(STATE_IDLE);
                }
                break;
            }
        }
    }

    void OnEnterIdle(string prev)
    {
        // Plays by name, so the idle animation must be in the animator's list, which SetupAnimator
        // fills by name.
        m_animator.Play(m_realConfig.idle.name);
    }

    void OnUpdateIdle()
    {
        if (CheckTrigger(STATE_WALK))
        {
            m_sm.Transition(STATE_WALK);
            return;
        }

        // Idle or "hide" while already idle still requests a transition to Idle.
        if (CheckTrigger(STATE_IDLE) || CheckTrigger("hide"))
        {
            m_sm.Transition(STATE_IDLE);
            return;
        }
    }

    void OnEnterWalk(string prev)
    {
        m_animator.Play(m_realConfig.walk.name);
    }

    void OnUpdateWalk()
    {
        // A Walk trigger while walking requests Walk again rather than being ignored.
        if (CheckTrigger(STATE_WALK))
        {
            m_sm.Transition(STATE_WALK);
            return;
        }

        if (CheckTrigger(STATE_IDLE) || CheckTrigger("hide"))
        {
            m_sm.Transition(STATE_IDLE);
            return;
        }
    }
}
