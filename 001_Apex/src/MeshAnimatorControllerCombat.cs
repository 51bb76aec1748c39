/*
 * Drives a combat character's mesh animations through a named-state machine instead of an Animator
 * graph. Initialize casts the config to the combat type and registers thirteen states. Each state
 * has an entry callback that plays a clip, and most also have an update callback that polls
 * triggers, bools and floats to pick the next state. When a clip ends, OnAnimationFinished
 * advances the states that finish on their own: attack, ability, stand-up, throw-down and the
 * run-in to victory. Initialize must run before OnEnable can reset to Idle or State can be read,
 * because both go through the state machine it creates.
 */
using UnityEngine;

public class MeshAnimatorControllerCombat : MeshAnimatorController
{
    #region STATE NAMES
    const string STATE_IDLE = "Idle";
    const string STATE_COMBAT_READY = "CombatReady";
    const string STATE_LOCOMOTION = "Locomotion";
    const string STATE_DEFAULT_ATTACK = "DefaultAttack";
    const string STATE_ABILITY = "Ability01";
    const string STATE_STUN = "Stun";
    const string STATE_THROW_AIR = "ThrowAir";
    const string STATE_THROW_DOWN = "ThrowDown";
    const string STATE_DOWN = "Down";
    const string STATE_STAND_UP_DOWN = "StandUpDown";
    const string STATE_DIE = "Die";
    const string STATE_TO_VICTORY = "ToVictory";
    const string STATE_VICTORY = "Victory";
    #endregion

    /// <summary>
    /// These are static readonly, so the trigger names are looked up once, when the class is first
    /// used, and every instance shares them.
    /// </summary>
    public static readonly string TRIGGER_ATTACKDEFAULT = j.StringTable.Get(33048);
    public static readonly string TRIGGER_ABILITY = j.StringTable.Get(32841);
    public static readonly string TRIGGER_MOVE = j.StringTable.Get(33075);
    public static readonly string TRIGGER_THROW = j.StringTable.Get(33094);
    public static readonly string TRIGGER_THROWDOWN = j.StringTable.Get(32913);
    public static readonly string TRIGGER_DIE = j.StringTable.Get(32964);
    public static readonly string TRIGGER_STANDUP = j.StringTable.Get(33105);
    public static readonly string TRIGGER_RESET = j.StringTable.Get(33120);
    public static readonly string TRIGGER_VICTORY = j.StringTable.Get(32990);

    /// <summary>
    /// Holds the base config cast to the combat type. It is null when the assigned config is some
    /// other type, and every clip lookup below reads from it.
    /// </summary>
    private MeshAnimatorConfigCombat m_realConfig;
    private SimpleStateMachine m_sm;

    public override void Initialize(MeshAnimatorAdapter adapter)
    {
        base.Initialize(adapter);
        m_realConfig = m_config as MeshAnimatorConfigCombat;

        InitStateMachine(adapter.gameObject);
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        // m_sm stays null until Initialize has run, so an enable that comes before initialization
        // leaves the state untouched.
        if (m_sm != null)
        {
            m_sm.Transition(STATE_IDLE);
        }
    }
    
    private void InitStateMachine(GameObject gameObject)
    {
        m_sm = SimpleStateMachine.CreateSSM(gameObject, j.StringTable.Get(32737));

        SimpleState state = null;

        state = new SimpleState(STATE_IDLE);
        state.onEntry = OnEnterIdle;
        state.onUpdate = OnUpdateIdle;
        m_sm.AddState(state);

        state = new SimpleState(STATE_COMBAT_READY);
        state.onEntry = OnEnterCombatReady;
        state.onUpdate = OnUpdateCombatReady;
        m_sm.AddState(state);

        state = new SimpleState(STATE_LOCOMOTION);
        state.onEntry = OnEnterLocomotion;
        state.onUpdate = OnUpdateLocomotion;
        m_sm.AddState(state);

        state = new SimpleState(STATE_ABILITY);
        state.onEntry = OnEnterAbility;
        state.onUpdate = OnUpdateAbility;
        m_sm.AddState(state);

        state = new SimpleState(STATE_DEFAULT_ATTACK);
        state.onEntry = OnEnterDefaultAttack;
        state.onUpdate = OnUpdateDefaultAttack;
        m_sm.AddState(state);

        state = new SimpleState(STATE_STUN);
        state.onEntry = OnEnterStun;
        state.onUpdate = OnUpdateStun;
        m_sm.AddState(state);

        state = new SimpleState(STATE_THROW_AIR);
        state.onEntry = OnEnterThrowAir;
        state.onUpdate = OnUpdateThrowAir;
        m_sm.AddState(state);

        state = new SimpleState(STATE_THROW_DOWN);
        state.onEntry = OnEnterThrowDown;
        state.onUpdate = OnUpdateThrowDown;
        m_sm.AddState(state);

        state = new SimpleState(STATE_DOWN);
        state.onEntry = OnEnterDown;
        state.onUpdate = OnUpdateDown;
        m_sm.AddState(state);

        state = new SimpleState(STATE_STAND_UP_DOWN);
        state.onEntry = OnEnterStandUpDown;
        state.onUpdate = OnUpdateStandUpDown;
        m_sm.AddState(state);

        state = new SimpleState(STATE_DIE);
        state.onEntry = OnEnterDie;
        state.onUpdate = OnUpdateDie;
        m_sm.AddState(state);

        state = new SimpleState(STATE_TO_VICTORY);
        state.onEntry = OnEnterToVictory;
        m_sm.AddState(state);

        state = new SimpleState(STATE_VICTORY);
        state.onEntry = OnEnterVictory;
        state.onUpdate = OnUpdateVictory;
        m_sm.AddState(state);

        m_sm.Transition(STATE_IDLE);
    }

    public override string State
    {
        get { return m_sm.State; }
    }

    /// <summary>
    /// Runs when a clip ends. States that return here keep playing or wait for a trigger. Default
    /// attack, ability and stand-up fall through to the shared transition back to CombatReady,
    /// while throw-down and to-victory chain to their own follow-up states.
    /// </summary>
    protected override void OnAnimationFinished(string anim)
    {
        switch (m_sm.State)
        {
            case STATE_IDLE:
            case STATE_COMBAT_READY:
            case STATE_LOCOMOTION:
                return;

            case STATE_DEFAULT_ATTACK:
            case STATE_ABILITY:
                break;

            case STATE_STUN:
                return;

            case STATE_THROW_AIR:
                return;
            case STATE_THROW_DOWN:
                m_sm.Transition(STATE_DOWN);
                return;
            case STATE_DOWN:
                return;
            case STATE_STAND_UP_DOWN:
                break;
            case STATE_DIE:
                return;

            case STATE_TO_VICTORY:
                m_sm.Transition(STATE_VICTORY);
                return;

            case STATE_VICTORY:
                return;

        }

        m_sm.Transition(STATE_COMBAT_READY);
    }

    void OnEnterIdle(string previousState) 
    {
        m_animator.Play((m_realConfig.idle.name));
    }

    void OnUpdateIdle()
    {
        // Interrupts are checked before victory, so a die or throw trigger in the same update wins
        // over victory.
        if (CheckGetState())
            return;

        if (CheckTrigger(TRIGGER_VICTORY))
        {
            m_sm.Transition(STATE_TO_VICTORY);
            return;
        }
    }

    void OnEnterCombatReady(string previousState) 
    {
        m_animator.Play((m_realConfig.combatReady.name));
    }

    void OnUpdateCombatReady()
    {
        if (CheckGetState())
            return;

        if (CheckTrigger(TRIGGER_VICTORY))
        {
            m_sm.Transition(STATE_TO_VICTORY);
            return;
        }
    }

    /// <summary>
    /// Polls interrupts in a fixed priority order and transitions on the first one that is set:
    /// die, then throw, ability, move and default attack, and last stun, which two bool parameters
    /// drive instead of a trigger. It returns true so callers skip their own checks.
    /// </summary>
    bool CheckGetState()
    {
        if (CheckTrigger(TRIGGER_DIE))
        {
            m_sm.Transition(STATE_DIE);
            return true;
        }

        if (CheckTrigger(TRIGGER_THROW))
        {
            m_sm.Transition(STATE_THROW_AIR);
            return true;
        }

        if (CheckTrigger(TRIGGER_ABILITY))
        {
            m_sm.Transition(STATE_ABILITY);
            return true;
        }

        if (CheckTrigger(TRIGGER_MOVE))
        {
            m_sm.Transition(STATE_LOCOMOTION);
            return true;
        }

        if (CheckTrigger(TRIGGER_ATTACKDEFAULT))
        {
            m_sm.Transition(STATE_DEFAULT_ATTACK);
            return true;
        }

        // Skipping this check while already stunned keeps Stun from re-entering itself every
        // update while either bool stays true.
        if (!m_sm.IsState(STATE_STUN))
        {
            if (GetBool(j.StringTable.Get(32887)) 
                || GetBool(j.StringTable.Get(33005)))
            {
                m_sm.Transition(STATE_STUN);
                return true;
            }
        }
        return false;
    }

    void OnEnterLocomotion(string previousState) 
    {
        // The speed float picks the clip. If there are no locomotion clips, nothing is played and
        // the previous clip keeps running.
        MeshAnimation locoAnimCurrent = GetCombatMove(GetFloat(j.StringTable.Get(33018)));
        if (locoAnimCurrent != null)
            m_animator.Play((locoAnimCurrent.name));
    }

    void OnUpdateLocomotion()
    {
        if (CheckGetState())
            return;

        if (CheckTrigger(TRIGGER_VICTORY))
        {
            m_sm.Transition(STATE_TO_VICTORY);
            return;
        }

        // Locomotion lasts only while this bool parameter is true; once it clears, the character
        // drops back to CombatReady.
        if (!GetBool(j.StringTable.Get(33039)))
        {
            m_sm.Transition(STATE_COMBAT_READY);
            return;
        }

        MeshAnimation locoAnimCurrent = GetCombatMove(GetFloat(j.StringTable.Get(33018)));
        // Comparing against the current clip avoids restarting the same clip every frame, so the
        // clip only switches when the speed crosses into another clip's band.
        if (locoAnimCurrent != null && m_animator.currentAnimation != locoAnimCurrent)
        {
            m_animator.Play((locoAnimCurrent.name));
        }
    }

    void OnEnterAbility(string previousState)
    {
        m_animator.Play((m_realConfig.ability.name));
    }

    /// <summary>
    /// Ability has no exit of its own here; it ends through OnAnimationFinished or through an
    /// interrupt from CheckGetState.
    /// </summary>
    void OnUpdateAbility()
    {
        if (CheckGetState())
            return;
    }

    void OnEnterDefaultAttack(string previousState)
    {
        // When no default attacks are configured, the state falls straight back to CombatReady
        // instead of playing nothing.
        MeshAnimation randomAttack = GetRandomAttack();
        if (randomAttack == null)
        {
            m_sm.Transition(STATE_COMBAT_READY);
            return;
        }

        m_animator.Play(randomAttack.name);
    }

    void OnUpdateDefaultAttack()
    {
        if (CheckGetState())
            return;
    }

    void OnEnterStun(string previousState)
    {
        m_animator.Play((m_realConfig.stun.name));
    }

    void OnUpdateStun()
    {
        if (CheckGetState())
            return;

        if (CheckTrigger(TRIGGER_VICTORY))
        {
            m_sm.Transition(STATE_TO_VICTORY);
            return;
        }

        // Stun ends only once both bools are false, and interrupts and victory are still checked
        // first.
        if (!GetBool(j.StringTable.Get(32887)) 
            && !GetBool(j.StringTable.Get(33005)))
        {
            m_sm.Transition(STATE_COMBAT_READY);
            return;
        }
        

    }

    void OnEnterThrowAir(string previousState)
    {
        m_animator.Play(m_realConfig.throwAir.name);
    }

    /// <summary>
    /// While thrown only die and throw-down triggers are honoured; die is checked first, so if both
    /// fire in one update the fighter dies.
    /// </summary>
    void OnUpdateThrowAir()
    {
        if (CheckTrigger(TRIGGER_DIE))
        {
            m_sm.Transition(STATE_DIE);
            return;
        }

        if (CheckTrigger(TRIGGER_THROWDOWN))
        {
            m_sm.Transition(STATE_THROW_DOWN);
        }
    }

    void OnEnterThrowDown(string previousState)
    {
        m_animator.Play((m_realConfig.throwDown.name));
    }

    /// <summary>
    /// Throw-down waits for its clip to end, at which point OnAnimationFinished moves it to Down.
    /// </summary>
    void OnUpdateThrowDown()
    {
    }

    void OnEnterDown(string previousState)
    {
        m_animator.Play((m_realConfig.down.name));
    }

    void OnUpdateDown()
    {
        // Down holds until the stand-up trigger arrives; when the stand-up clip completes, the
        // character returns to CombatReady.
        if (CheckTrigger(TRIGGER_STANDUP))
        {
            m_sm.Transition(STATE_STAND_UP_DOWN);
        }
    }

    void OnEnterStandUpDown(string previousState)
    {
        m_animator.Play((m_realConfig.standUpDown.name));
    }

    void OnUpdateStandUpDown()
    {
 
    }

    void OnEnterDie(string previousState)
    {
        // An empty death list returns early, leaving the previous clip playing while the state is
        // Die.
        if (m_realConfig.dies.Length == 0)
            return;
        // Random.Range with int arguments excludes the maximum, so the index runs from 0 to Length
        // minus 1; three clips give 0, 1 or 2.
        MeshAnimation dieAnim = m_realConfig.dies[UnityEngine.Random.Range(0, m_realConfig.dies.Length)];
        m_animator.Play((dieAnim.name));
    }

    void OnUpdateDie()
    {
        // Die and Victory are left only through the reset trigger, which returns to Idle.
        if (CheckTrigger(TRIGGER_RESET))
        {
            m_sm.Transition(STATE_IDLE);
            return;
        }
    }

    void OnEnterToVictory(string previousState)
    {
        // With no run-in clip configured, ToVictory passes straight through to Victory. It has no
        // update callback, so otherwise only the clip's completion moves it on.
        if (m_realConfig.toVictory == null)
        {
            m_sm.Transition(STATE_VICTORY);
            return;
        }

        m_animator.Play((m_realConfig.toVictory.name));
    }

    void OnEnterVictory(string previousState)
    {
        m_animator.Play((m_realConfig.victory.name));
    }

    void OnUpdateVictory()
    {
        if (CheckTrigger(TRIGGER_RESET))
        {
            m_sm.Transition(STATE_IDLE);
        }
    }
    MeshAnimation GetRandomAttack()
    {
        // Returns null for a missing or empty list, which OnEnterDefaultAttack treats as a
        // fallback to CombatReady.
        if (m_realConfig.defaultAttacks == null || m_realConfig.defaultAttacks.Length == 0)
            return null;
        return m_realConfig.defaultAttacks[UnityEngine.Random.Range(0, m_realConfig.defaultAttacks.Length)];
    }

    /// <summary>
    /// Maps the speed float onto equal bands of the locomotion list using index = floor(count ×
    /// speed), clamped to the list. With three clips, 0.2 gives 0, 0.5 gives 1 and 1.0 gives 3,
    /// which is clamped to 2; negative speeds give 0.
    /// </summary>
    MeshAnimation GetCombatMove(float agentSpeed)
    {
        int locomotionCount = m_realConfig.locomotions.Length;
        if (locomotionCount == 0)
            return null;
        int locomotionIndex = Mathf.Clamp(Mathf.FloorToInt(locomotionCount * agentSpeed), 0, locomotionCount - 1);
        return m_realConfig.locomotions[locomotionIndex];
    }
}
