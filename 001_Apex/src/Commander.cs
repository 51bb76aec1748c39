/*
 * Drives an army's commander model. Each frame, Update eases it toward a terrain-height position,
 * turns it toward a look direction and mirrors the SimpleStateMachine, whose states set animator
 * parameters. Army-side calls either force a state through GoState or queue it, and a queued state
 * is taken up when idle is entered. Animation events come back through the ISAE_ methods, which
 * fire ability effects and set the exit flags that return the attack states to idle.
 */
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;

public class Commander : MonoBehaviour, IAbilitySoldierQuery, ISoldierAnimEvents, IDisableObfuscation
{


	#region variables
	/// <summary>
	/// Added in Awake; it is destroyed and nulled when the death state is left, or in
	/// DestroyCommander.
	/// </summary>
	private DeathDecay m_deathDecay;
	private AnimatorProxy m_animator;
	private AnimatorSpeedControl m_animSpeedCtrl;

	/// <summary>
	/// Child attach points are looked up by name in Start. Any of them may stay null, and the IASQ_
	/// getters then fall back to the root transform.
	/// </summary>
	private GameObject m_launchObj;
	private GameObject m_targetObj;
	private GameObject m_coreCastObj;
	private GameObject m_castObj1;
	private GameObject m_castObj2;
	private GameObject m_presentationFocusObj;

	/// <summary>
	/// Set by LoadFrom; an empty string means that sound is never played.
	/// </summary>
	private string m_footstepSound = string.Empty;
	private string m_deathSound = string.Empty;
	private string m_victorySound = string.Empty;

	/// <summary>
	/// The targets Update chases each frame: the model turns toward m_lookDirection and is eased
	/// toward m_movePosition, with m_movementVelocity carried between SmoothDamp calls.
	/// </summary>
	private Vector3 m_lookDirection;
	private Vector3 m_movementVelocity = Vector3.zero;
	/// <summary>
	/// This is the SmoothDamp smoothing time in seconds, roughly the time taken to reach the
	/// target, not a speed.
	/// </summary>
	private readonly float k_movementSpeed = 0.1f;
	private Vector3 m_movePosition;

	/// <summary>
	/// Serialized copies of the current machine state and the pending queued state; m_currentState
	/// is refreshed each frame by UpdateSMThings.
	/// </summary>
	[SerializeField]
	private string m_currentState = string.Empty;
	[SerializeField]
	private string m_queueState = string.Empty;

	private SimpleStateMachine m_sm;
	private readonly string k_idleState		= "IdleState";
	private readonly string k_deathState 	= "DeathState";
	private readonly string k_victoryState 	= "VictoryState";
	private readonly string k_stunState		= "StunState";
	private readonly string k_turtleState	= "TurtleState";
	private readonly string k_moveState 	= "MoveState";
	private readonly string k_activeAbilityState = "ActiveAttackState";
	private readonly string k_defaultAbilityState = "DefaultAttackState";
	private readonly string k_endState 		= "EndState";
	private readonly string k_vanishState	= "VanishState";

	private sealed class MoveValues {
		public float speed;
	}

	private MoveValues m_moveValues = new MoveValues();
	private string m_entryState = string.Empty;
	/// <summary>
	/// Seconds left for the animator to reach Locomotion before the move state is transitioned
	/// again; it is reset to 3.0 on move entry and whenever Locomotion is seen.
	/// </summary>
	private float m_movementWatchdogTimer;
	private readonly float k_movementWatchdogInterval = 3.0f;

	/// <summary>
	/// An animation event sets exitReached, and the attack state's update polls it to leave for
	/// idle.
	/// </summary>
	private sealed class ActiveAbilityValues {
		public bool exitReached;
		public readonly string triggerName = j.StringTable.Get(32841);
	}

	private sealed class DefaultAbilityValues {
		public bool exitReached;
		public readonly string triggerName = j.StringTable.Get(32860);
		public readonly string attackState01 = j.StringTable.Get(48902);
		public readonly string attackState02 = j.StringTable.Get(48933);
		public readonly string attackState03 = j.StringTable.Get(48964);
	}

	private ActiveAbilityValues m_activeAbilityValues = new ActiveAbilityValues();
	private DefaultAbilityValues m_defaultAbilityValues = new DefaultAbilityValues();
	private static readonly string k_takeHit = "TakeHit";
	#endregion


	public Army MyArmy { get; set; }

	private void Awake()
	{
		IsMoving = false;
		IsDead = false;

		// This link is what routes animator events from the child model into the ISAE_ methods.
		var soldierEvents = GetComponentInChildren<SoldierAnimEvents>();
		if (soldierEvents != null) {
			soldierEvents.ISoldier = this;
		}

		m_animator = new AnimatorProxy(gameObject);
		m_animSpeedCtrl = new AnimatorSpeedControl(m_animator);
		m_deathDecay = gameObject.AddComponent<DeathDecay>();

		// The machine is already in idle before Start runs.
		InitializeSM();
	}

	private void Start()
	{
		// Snaps to the spawn pose at terrain height and aligns both targets with it, so Update
		// starts at rest.
		SetLocation(transform.position, transform.rotation);

		m_launchObj = GetAttachPoint("ACH_Projectile");
		m_targetObj = GetAttachPoint("ACH_Target");
		m_coreCastObj = GetAttachPoint("ACH_CoreCast");
		m_castObj1 = GetAttachPoint("ACH_Cast01");
		m_castObj2 = GetAttachPoint("ACH_Cast02");
		m_presentationFocusObj = GetAttachPoint("ACH_Camera");
	}


	public void OnBeginCombat()
	{
	}

	private GameObject GetAttachPoint(string name)
	{
		Transform attach = OUtility.FindChild(transform, name);
		if ( attach != null )
		{
			return attach.gameObject;
		}
		return null;
	}

	private void Update()
	{
		// The model turns only while it is more than 2 degrees off, and by at most 360 degrees per
		// second. For example, 90 degrees off at a deltaTime of 0.02 turns 7.2 degrees this frame.
		// A false result from IsForwardOf against transform.right makes the turn negative.
		float angle = Vector3.Angle(transform.forward, m_lookDirection);
		if ( angle > 2f ) {
			bool right = OUtility.IsForwardOf( transform.position, transform.right, transform.position + m_lookDirection );
			float yAngle = Mathf.Min( angle, 360f * Time.deltaTime );
			if ( !right ) {
				yAngle *= -1f;
			}
			transform.Rotate( Vector3.up, yAngle );
		}

		// With an infinite maximum speed, only the 0.1 s smoothing time limits how fast a distant
		// target is reached.
		transform.position = Vector3.SmoothDamp( transform.position, m_movePosition, ref m_movementVelocity, k_movementSpeed, float.PositiveInfinity, Time.deltaTime );

		UpdateSMThings();
		m_animSpeedCtrl.UpdateSpeed();
	}

	private void OnDrawGizmos()
	{
	}

	public void OnPause()
	{
		m_animSpeedCtrl.Pause = true;
	}

	public void OnUnpause()
	{
		m_animSpeedCtrl.Pause = false;
	}

	public void SetDyeColor(Color dyeColor)
	{
		CharacterDef.SetDyeColor(gameObject, dyeColor);
	}

	public void SetTeamColor(Color color)
	{
		var meshes = GetComponentsInChildren<MeshRenderer>();
		foreach ( var mr in meshes ) {
			// Only renderers tagged TeamIndicator are tinted, through their material's _TintColor
			// property.
			if (mr.gameObject.tag == "TeamIndicator") {
				mr.material.SetColor("_TintColor", color);
			}
		}
	}

	public void SetColor(Color color)
	{
		Soldier.SetColor(gameObject, color);
	}

	public void LoadFrom(HeroDef heroInfo)
	{
		m_footstepSound = heroInfo.FootstepSound;
		m_victorySound = heroInfo.VictorySound;
		m_deathSound = heroInfo.DeathSound;
	}

	public void HideBlobShadow()
	{
		Soldier.SetBlobShadow(transform, false);
	}

	public bool IsMoving { get; set; }

	/// <summary>
	/// Teleports the model: the transform and the SmoothDamp target move together, so there is no
	/// glide, and the look target resets to the new forward. The y value is replaced by the sampled
	/// terrain height first.
	/// </summary>
	public void SetLocation( Vector3 position, Quaternion rotation )
	{
		position.y = OUtility.SampleTerrainHeight(position, true, true);
		transform.position = position;
		transform.rotation = rotation;
		m_movePosition = position;
		m_lookDirection = transform.forward;
	}

	/// <summary>
	/// Moves only the target, with y taken from the terrain; Update then eases the model there.
	/// </summary>
	public void SetCurrentPosition(Vector3 position)
	{
		position.y = OUtility.SampleTerrainHeight(position, true, true);
		m_movePosition = position;
	}

	/// <summary>
	/// Zeroing y keeps turning about the vertical axis, because Update measures the angle against
	/// this vector.
	/// </summary>
	public void SetCurrentRotation(Vector3 inDirection)
	{
		m_lookDirection = inDirection;
		m_lookDirection.y = 0;
	}

	/// <summary>
	/// Speed is always stored, but the move state is queued only when the machine is not already in
	/// it. Repeated calls during a move therefore only change speed and do not re-run move entry.
	/// </summary>
	public void EnabledMove(float speed)
	{
		m_moveValues.speed = speed;
		if ( !m_sm.IsState(k_moveState) ) {
			QueueState(k_moveState);
		}
	}

	public void DisableMove()
	{
		GoState(k_idleState);
	}


	public bool IsDead { get; private set; }

	/// <summary>
	/// Forces death over any state and drops any queued state; Color.clear blanks the team
	/// indicator.
	/// </summary>
	public void Die()
	{
		GoState(k_deathState);
		IsDead = true;
		SetTeamColor(Color.clear);
	}

	/// <summary>
	/// While an attack is running, victory waits in the queue until idle is entered; from any other
	/// state it starts at once.
	/// </summary>
	public void Victory()
	{
		PriorityQueue( k_victoryState );
	}

	public void BeginStun()
	{
		GoState(k_stunState);
	}

	public void EndStun()
	{
		GoState(k_idleState);
	}

	public void BeginTurtle()
	{
		GoState(k_turtleState);
	}

	public void EndTurtle()
	{
		GoState(k_idleState);
	}

	public void BeginTeleport()
	{
		GoState(k_vanishState);
	}

	public void EndTeleport()
	{
		GoState(k_idleState);
	}

	/// <summary>
	/// MyArmy must be set. No hit reaction is triggered during either attack state, turtle, death
	/// or victory.
	/// </summary>
	public void TakeHit()
	{
		if ( MyArmy.IsAlive ) {
			if ( m_sm.State != k_activeAbilityState
				&& m_sm.State != k_defaultAbilityState
				&& m_sm.State != k_turtleState
				&& m_sm.State != k_deathState
				&& m_sm.State != k_victoryState )
			{
				m_animator.SetTrigger(k_takeHit);
			}
		}
	}


	public Ability ActiveAbility { get; set; }
	public Ability DefaultAbility { get; set; }

	/// <summary>
	/// The ratio is stored before queuing, so it is already in place whenever the default attack
	/// state is actually entered.
	/// </summary>
	public void StartDefaultAbility(float attackSpeedRatio)
	{
		m_animSpeedCtrl.AbilitySpeedRatio = attackSpeedRatio;
		QueueState(k_defaultAbilityState);
	}

	/// <summary>
	/// GoState lets the active ability interrupt any state, a default attack included, and clears
	/// the queue.
	/// </summary>
	public void StartActiveAbility()
	{
		GoState(k_activeAbilityState);
	}

	//================================================================================
	// IAbilitySoldierQuery
	//================================================================================
	public Transform IASQ_Transform
	{
		get
		{
			return transform;
		}
	}

	public GameObject IASQ_GameObject
	{
		get
		{
			return gameObject;
		}
	}

	public bool IASQ_IsCommander
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// Each attach point getter falls back to the commander's own transform when its named child
	/// was not found.
	/// </summary>
	public Vector3 IASQ_LaunchPoint
	{
		get
		{
			if ( m_launchObj != null ) {
				return m_launchObj.transform.position;
			}
			return transform.position;
		}
	}

	public Transform IASQ_TargetPoint
	{
		get
		{
			if ( m_targetObj != null ) {
				return m_targetObj.transform;
			}
			return transform;
		}
	}

	public Transform IASQ_CoreCastPoint
	{
		get
		{
			if ( m_coreCastObj != null ) {
				return m_coreCastObj.transform;
			}
			return transform;
		}
	}

	public Transform IASQ_CastPoint01
	{
		get
		{
			if ( m_castObj1 != null ) {
				return m_castObj1.transform;
			}
			return transform;
		}
	}

	public Transform IASQ_CastPoint02 {
		get {
			if (m_castObj2 != null) {
				return m_castObj2.transform;
			}
			return transform;
		}
	}
	public bool HasCastPoint02 { get { return m_castObj2 != null; } }

	public Transform IASQ_PresentationFocusPoint
	{
		get
		{
			if ( m_presentationFocusObj != null ) {
				return m_presentationFocusObj.transform;
			}
			return transform;
		}
	}

	//================================================================================
	// ISoldierAnimEvents
	//================================================================================
	public void ISAE_CastEvent()
	{
		if ( DefaultAbility != null ) {
			DefaultAbility.PlayCastFX();
		}
	}

	/// <summary>
	/// This uses the army's default ability rather than the DefaultAbility property. It picks the
	/// trail from whichever of the three attack states layer 0 is in, and plays none if no state
	/// matches.
	/// </summary>
	public void ISAE_SwipeStartEvent()
	{
		if ( MyArmy != null && MyArmy.DefaultAbility != null ) {
			if ( m_animator.IsState(m_defaultAbilityValues.attackState01, 0)) {
				MyArmy.DefaultAbility.PlayWeaponTrail01();
			} else if ( m_animator.IsState(m_defaultAbilityValues.attackState02, 0)) {
				MyArmy.DefaultAbility.PlayWeaponTrail02();
			} else if ( m_animator.IsState(m_defaultAbilityValues.attackState03, 0)) {
				MyArmy.DefaultAbility.PlayWeaponTrail03();
			}
		}
	}

	public void ISAE_SwipeEndEvent()
	{
	}

	public void ISAE_ExecuteEvent()
	{
		if ( DefaultAbility != null ) {
			DefaultAbility.Execute();
		}
	}

	public void ISAE_CastEventActive()
	{
		if ( ActiveAbility != null ) {
			ActiveAbility.PlayCastFX();
		}
	}

	public void ISAE_SwipeStartEventActive()
	{
	}

	public void ISAE_SwipeEndEventActive()
	{
	}

	/// <summary>
	/// The active ability executes on this animation event, not on state entry.
	/// </summary>
	public void ISAE_ExecuteEventActive()
	{
		if ( ActiveAbility != null ) {
			ActiveAbility.Execute();
		} else {
			Debug.Log("-------------- Ability is null");
		}
	}

	public void ISAE_FootstepEvent()
	{
		if ( m_footstepSound.Length > 0 ) {
			MyArmy.PlayMovementSound(m_footstepSound);
		}
	}

	public void ISAE_LocomotionEnter()
	{
		IsMoving = true;
	}

	public void ISAE_DefaultAbilityExit()
	{
		m_defaultAbilityValues.exitReached = true;
	}

	public void ISAE_ActiveAbilityExit()
	{
		m_activeAbilityValues.exitReached = true;
	}

	/////////////
	// Misc
	/////////////

	public bool IsIdle
	{
		get { return m_sm.State == k_idleState; }
	}

	//
	// StateMachine
	//
	private void InitializeSM()
	{
		// Every state is registered before the first transition. End has no callbacks and is where
		// death and victory finish.
		m_sm = SimpleStateMachine.CreateSSM(gameObject, "Commander");

		SimpleState idle = new SimpleState( k_idleState );
		idle.onEntry = OnEntryIdle;
		m_sm.AddState( idle );

		SimpleState death = new SimpleState( k_deathState );
		death.onEntry = OnEntryDeath;
		death.onUpdate = OnUpdateDeath;
		death.onExit = OnExitDeath;
		m_sm.AddState( death );

		SimpleState victory = new SimpleState( k_victoryState );
		victory.onEntry = OnEntryVictory;
		victory.onUpdate = OnUpdateVictory;
		m_sm.AddState( victory );

		SimpleState stun = new SimpleState( k_stunState );
		stun.onEntry = OnEntryStun;
		stun.onExit = OnExitStun;
		m_sm.AddState( stun );

		SimpleState turtle = new SimpleState( k_turtleState );
		turtle.onEntry = OnEntryTurtle;
		turtle.onExit = OnExitTurtle;
		m_sm.AddState( turtle );

		SimpleState move = new SimpleState( k_moveState );
		move.onEntry = OnEntryMove;
		move.onUpdate = OnUpdateMove;
		move.onExit = OnExitMove;
		m_sm.AddState( move );

		SimpleState activeAbility = new SimpleState( k_activeAbilityState );
		activeAbility.onEntry = OnEntryActiveAbility;
		activeAbility.onUpdate = OnUpdateActiveAbility;
		m_sm.AddState(activeAbility);

		SimpleState defaultAbility = new SimpleState( k_defaultAbilityState );
		defaultAbility.onEntry = OnEntryDefaultAbility;
		defaultAbility.onUpdate = OnUpdateDefaultAbility;
		defaultAbility.onExit = OnExitDefaultAbility;
		m_sm.AddState(defaultAbility);

		SimpleState vanish = new SimpleState( k_vanishState );
		vanish.onEntry = OnEntryVanish;
		vanish.onExit = OnExitVanish;
		m_sm.AddState( vanish );

		SimpleState end = new SimpleState( k_endState );
		m_sm.AddState( end );

		m_sm.Transition( k_idleState );
	}

	/// <summary>
	/// Forces the transition, then drops any queued state once the call returns.
	/// </summary>
	private void GoState(string inState)
	{
		m_sm.Transition(inState);
		m_queueState = string.Empty;
	}

	/// <summary>
	/// Queues only while an attack state runs; from any other state it transitions immediately.
	/// </summary>
	private void PriorityQueue(string inState)
	{
		if ( m_sm.State == k_activeAbilityState || m_sm.State == k_defaultAbilityState ) {
			m_queueState = inState;
		} else {
			m_sm.Transition(inState);
			m_queueState = string.Empty;
		}

	}

	/// <summary>
	/// Transitions at once only from idle or move. From any other state the request waits in
	/// m_queueState, and a later request replaces it.
	/// </summary>
	private void QueueState(string inState)
	{
		if ( m_sm.State == k_idleState || m_sm.State == k_moveState ) {
			m_sm.Transition(inState);
			m_queueState = string.Empty;
		} else {
			m_queueState = inState;
		}
	}

	private void UpdateSMThings()
	{
		m_currentState = m_sm.State;
	}

	void OnEntryIdle( string previousState )
	{
		//A state has been queued so go to it right now:
		if ( m_queueState.Length > 0 ) {
			// For example, a victory queued during a default attack starts as soon as the attack's
			// exit event sends the machine back to idle.
			m_sm.Transition(m_queueState);
			m_queueState = string.Empty;
		}
	}

	void OnEntryDeath( string previousState )
	{
		m_animator.SetTrigger("Die");
		m_sm.WaitTime = 4.0f;
		HideBlobShadow();
		Soldier.SetLeaderMark(transform, false);
		if ( m_deathSound.Length > 0 ) {
			MyArmy.ICO_PlaySoundHighPriority(m_deathSound);
		}
	}

	void OnUpdateDeath()
	{
		// Starts the decay on the first update, then moves to end once the decay reports complete,
		// which runs OnExitDeath.
		if ( m_deathDecay.IsComplete ) {
			m_sm.Transition(k_endState);
		} else if ( !m_deathDecay.IsStarted ) {
			m_deathDecay.StartDecay();
		}
	}

	void OnExitDeath( string nextState )
	{
		gameObject.SetActive( false );

		// m_deathDecay is nulled here, so the null check in DestroyCommander skips it afterwards.
		if ( m_deathDecay != null ) {
			Destroy(m_deathDecay);
			m_deathDecay = null;
		}
	}

	public void DestroyCommander()
	{
		var soldierEvents = GetComponent<SoldierAnimEvents>();
		if (soldierEvents != null) {
			Destroy(soldierEvents);
		}

		UnloadModel();

		if ( m_sm != null ) {
			m_sm.UnloadSelf();
			m_sm = null;
		}

		if ( m_deathDecay != null ) {
			Destroy( m_deathDecay );
		}

		Destroy(gameObject);
	}

	private void UnloadModel()
	{
		if ( transform.childCount == 0 ) {
			return;
		}

		GameObject child = transform.GetChild(0).gameObject;
		CharacterDef.Unload(child);
	}

	void OnEntryVictory( string previousState )
	{
		m_sm.WaitTime = Random.Range( 0.0f, 0.5f );
		if ( m_victorySound.Length > 0 ) {
			MyArmy.ICO_PlaySoundHighPriority(m_victorySound);
		}
	}

	void OnUpdateVictory()
	{
		// The trigger is set and end is requested in the same first update of the victory state.
		m_animator.SetTrigger("Victory");
		m_sm.Transition( k_endState );
	}

	void OnEntryStun( string previousState )
	{
		m_animator.SetBool( "Stun", true );
	}

	void OnExitStun( string nextState )
	{
		m_animator.SetBool( "Stun", false );
	}

	void OnEntryTurtle( string previousState )
	{
		m_animator.SetBool( "Turtle", true );
	}

	void OnExitTurtle( string nextState )
	{
		m_animator.SetBool( "Turtle", false );
	}

	void OnEntryVanish( string previousState )
	{
		m_animator.SetBool("Vanish", true);
	}

	void OnExitVanish( string nextState )
	{
		m_animator.SetBool("Vanish", false);
	}

	void OnEntryMove( string previousState ) 
	{
		// Sets the move bool and start trigger, arms the 3 s watchdog and records the animator
		// state for the watchdog's log line.
		m_animator.SetBool( "Move", true );
		m_animator.SetTrigger( "MoveStart" );
		m_animSpeedCtrl.MoveState = true;
		m_movementWatchdogTimer = k_movementWatchdogInterval;
		m_entryState = GetAnimState();
	}

	void OnUpdateMove()
	{
		// Movement can start so fast after entering the move state that the animator
		// misses the change and is left moving in place. If it does not reach
		// Locomotion in time, the move state is restarted.
		m_animSpeedCtrl.MoveSpeed = m_moveValues.speed;
		var inLocomotion = m_animator.IsState("Locomotion", 0);
		if (inLocomotion) {
			IsMoving = true;
			m_movementWatchdogTimer = k_movementWatchdogInterval;
		} else {
			// Not in locomotion, this countdown timer needs to hit 0.0 or we will restart the MoveState
			m_movementWatchdogTimer -= CombatTimebase.Instance.DeltaTime;
			if (m_movementWatchdogTimer <= 0.0f) {
				// Watchdog Timer reach zero, this did not recover on its own.  Assume we missed a change state then go right for the move.				
				Debug.LogError("Commander Watchdog - Movement did not start, restarting move state: " + m_entryState + " to " + GetAnimState());
				m_sm.Transition(k_moveState);
			}
		}
	}

	void OnExitMove( string nextState )
	{
		m_animator.SetBool("Move", false);
		m_animSpeedCtrl.MoveState = false;
		IsMoving = false;
	}
		
	string GetAnimState() {
		if (m_animator.IsState("Locomotion", 0)) {
			return "Locomotion";
		}
		if (m_animator.IsState("Idle", 0)) {
			return "Idle";
		}
		if (m_animator.IsState("Default Attack", 0)) {
			return "Default Attack";
		}
		if (m_animator.IsState("AttackDefault01", 0)) {
			return "AttackDefault01";
		}
		if (m_animator.IsState("AttackDefault02", 0)) {
			return "AttackDefault02";
		}
		if (m_animator.IsState("AttackDefault03", 0)) {
			return "AttackDefault03";
		}
		if (m_animator.IsState("Ability01", 0)) {
			return "Ability01";
		}
		if (m_animator.IsState("Die", 0)) {
			return "Die";
		}
		if (m_animator.IsState("Victory", 0)) {
			return "Victory";
		}
		if (m_animator.IsState("Trans-Victory", 0)) {
			return "Trans-Victory";
		}
		if (m_animator.IsState("Stun", 0)) {
			return "Stun";
		}
		return "Uknown";
	}

	void OnEntryActiveAbility( string previousState )
	{
		m_animator.SetTrigger(m_activeAbilityValues.triggerName);
		// Clearing the flag on entry keeps an exit event from an earlier run from ending this one.
		m_activeAbilityValues.exitReached = false;
	}

	void OnUpdateActiveAbility()
	{
		if ( m_activeAbilityValues.exitReached ) {
			m_sm.Transition( k_idleState );
		}
	}

	private void OnEntryDefaultAbility(string previousState)
	{
		m_animator.SetTrigger("AttackDefault");
		// AbilityState is true from entry to exit of the default attack state, and
		// OnExitDefaultAbility resets it.
		m_animSpeedCtrl.AbilityState = true;
		m_defaultAbilityValues.exitReached = false;
	}

	private void OnUpdateDefaultAbility()
	{
		if ( m_defaultAbilityValues.exitReached ) {
			m_sm.Transition( k_idleState );
		}
	}

	private void OnExitDefaultAbility(string nextState)
	{
		m_animSpeedCtrl.AbilityState = false;
	}
}
