/*
 * Drives one battlefield soldier through a string-keyed SimpleStateMachine. The machine is built
 * in Awake, started in idle by Start, and moves between idle, move, attack, stun, turtle, throw,
 * victory, death and end states. Each frame Update turns the body toward m_lookDirection, ticks
 * the attached ability, counts down the attack cooldown and refreshes animation speed. Idle and
 * move read a target point from the MarchFormation slot and walk toward it at a randomly varying
 * speed, switching to attack once the cooldown has run out and IsAttackReady finds a target.
 * Animation events arrive through the ISAE_ methods and go to the ability or the weapon trail.
 */
using System;
using UnityEngine;
using net.velmevel.proto;

public class Soldier : MonoBehaviour, IAbilitySoldierQuery, ISoldierAnimEvents, IDisableObfuscation {
	// ==== BEGIN MEMBERS ==== //
	private MeleeWeaponTrail	m_weaponTrail		= null;
	/// <summary>
	/// Proxy used for all animator triggers, bools and state queries; m_animSpeedCtrl wraps it and
	/// applies pause, move speed and the ability speed ratio each frame in Update.
	/// </summary>
	private AnimatorProxy		m_animator			= null;

	private AnimatorSpeedControl m_animSpeedCtrl		= null;

	/// <summary>
	/// Added in Awake; the death state starts it and waits for IsComplete before moving on to the
	/// end state.
	/// </summary>
	private DeathDecay		m_deathDecay		= null;

	/// <summary>
	/// Attach points are looked up by child name in Start and may stay null, in which case the
	/// IASQ_ properties fall back to the soldier's own transform.
	/// </summary>
	private GameObject		m_launchObj			= null;
	private GameObject		m_targetObj			= null;
	private GameObject		m_castObj1			= null;
	private GameObject		m_castObj2			= null;
	
	// - 3D REALIGNMENTS - //
	private Vector3	m_rotationVelocity		= Vector3.zero;
	private readonly float k_rotationSpeed		= 0.1f;

	/// <summary>
	/// Set by SetCurrentRotation when the wanted direction is more than k_lookDirectionMinAngle
	/// away from forward, and cleared by Update once it is back within that angle, so small
	/// differences never start a turn.
	/// </summary>
	private bool	m_updateLookDirection		= false;
	private readonly float k_lookDirectionMinAngle	= 5.0f;
	private Vector3 m_lookDirection				= Vector3.zero;

	/// <summary>
	/// Cached formation slot, refreshed by GetFormationPosition only when it is null or now belongs
	/// to another soldier.
	/// </summary>
	private MarchPos myMarchPos = null;

	/// <summary>
	/// Set by ThrowHit just before Die, so OnEntryDeath picks the throw-down animation instead of
	/// the normal death; reset as soon as it is used.
	/// </summary>
	private bool	m_thrown			= false;

	// ---- STATE MACHINE ---- //
	private SimpleStateMachine	m_sm				= null;
	/// <summary>
	/// State names are readonly, so they can only be assigned in the constructor; InitializeSM
	/// registers states under these exact strings and every Transition call uses them, so the two
	/// must match.
	/// </summary>
	private readonly string		k_idleState;
	private readonly string		k_deathState;
	private readonly string 	k_victoryState;
	private readonly string		k_throwState;
	private readonly string		k_stunState;
	private readonly string		k_turtleState;
	private readonly string		k_moveState;
	private readonly string		k_attackState;
	private readonly string		k_endState;
	
	// local data
	private ThrowData m_throwValues = new ThrowData();
	/// <summary>
	/// Per-soldier scratch data for movement and attack, reused across state entries rather than
	/// recreated.
	/// </summary>
	private MoveData m_moveValues = new MoveData();
	private AttackData m_attackValues = new AttackData();
	// --- END MEMBERS --- //

	// .............................. //

	// ==== BEGIN CTOR ==== //
	public Soldier () {
		k_idleState		= "IdleState";
		k_deathState	= "DeathState";
		k_victoryState	= "VictoryState";
		k_throwState	= "ThrowState";
		k_stunState		= "StunState";
		k_turtleState	= "TurtleState";
		k_moveState		= "MoveState";
		k_attackState	= "AttackState";
		k_endState		= "EndState";
	}
	// --- END CTOR --- //
	
	// ==== BEGIN MONO ==== //
	private void Awake () {
		// May be null; the swipe event handlers check for that before toggling Emit.
		m_weaponTrail	= GetComponentInChildren<MeleeWeaponTrail>();

		IsDead = false;

		SoldierAnimEvents animEvents = GetComponentInChildren<SoldierAnimEvents>();
		// Registers this soldier as the target of the child's animation events; without it the
		// cast, swipe and execute events are dropped.
		if ( animEvents != null ) { animEvents.ISoldier = (ISoldierAnimEvents)this; }

		m_animator		= new AnimatorProxy(this.gameObject);
		// Created here, before the first Update, because Update calls UpdateSpeed on it every
		// frame.
		m_animSpeedCtrl	= new AnimatorSpeedControl(m_animator);

		m_deathDecay	= gameObject.AddComponent<DeathDecay>();

		// States are only registered here; none is entered until Start transitions to idle.
		InitializeSM();
	}

	// Use this for initialization
	void Start () {
		// Snaps to terrain height and resets m_lookDirection to the current forward, so Update has
		// nothing to turn toward at spawn.
		SetLocation(transform.position, transform.rotation);
		
		m_launchObj			= GetAttachPoint( "ACH_Projectile" );
		m_targetObj			= GetAttachPoint( "ACH_Target" );
		m_castObj1			= GetAttachPoint( "ACH_Cast01" );
		m_castObj2			= GetAttachPoint( "ACH_Cast02" );
		
		// First transition; until this runs the machine has no active state.
		m_sm.Transition(k_idleState);
	}

	/// <summary>
	/// Returns null when no child of that name exists, which callers treat as "use the root
	/// transform".
	/// </summary>
	private GameObject GetAttachPoint(string name) {
		Transform t = OUtility.FindChild(this.transform, name);
		if ( t != null ) { return t.gameObject; }
		return null;
	}
	
	public void OnBeginCombat()
	{

	}
	
	void OnDestroy() {
		// During shutdown the material cleanup is skipped.
		if(GameCore.IsQuiting) return;

		// clear soldier unique material from memory
		Renderer [] renderers = OUtility.FindRenderersWithTagOrSMR(gameObject, "CharacterModel");
		// Reading render.material gives each renderer its own material instance; destroying those
		// instances here releases them with the soldier.
		foreach( Renderer render in renderers ) {
			Destroy(render.material);
			render.material = null;
		}

		// team indicator materials are instanced per renderer by SetTeamColor
		MeshRenderer[] indicatorRenderers = GetComponentsInChildren<MeshRenderer>(true);
		foreach( var ms in indicatorRenderers ) {
			// Only TeamIndicator-tagged renderers had their material instanced by SetTeamColor;
			// inactive children are included because of the true argument.
			if ( ms.gameObject.tag != "TeamIndicator" ) { continue; }
			Destroy(ms.material);
		}
	}


	// Update is called once per frame
	void Update () {
		// Dead (or thrown) soldiers stop turning toward m_lookDirection.
		if ( IsDead == false ) {
			if ( m_updateLookDirection == true ) {
				float angle = Vector3.Angle(transform.forward, m_lookDirection);
				// The side test against transform.right decides the sign of the yaw; when it is
				// false the rotation is negated.
				bool atLeft = OUtility.IsForwardOf(transform.position, transform.right, transform.position + m_lookDirection);

				// Turn rate is capped at 360 degrees per second: with deltaTime 0.02 and a 90
				// degree gap the soldier turns 7.2 degrees this frame, while a 3 degree gap is
				// closed in one step.
				float rotateBy = Mathf.Min(angle, 360.0f * Time.deltaTime);
				if ( atLeft == false ) {
					rotateBy *= -1.0f;
				}

				transform.Rotate(Vector3.up, rotateBy);
				// The angle was measured before this frame's rotation, so the flag clears on the
				// frame that starts within 5 degrees, after that last step is applied.
				if ( angle <= k_lookDirectionMinAngle ) {
					m_updateLookDirection = false;
				}
			}
		}

		// The ability is ticked every frame, whether or not the soldier is dead.
		if( MyAbility != null )
		{
			MyAbility.Update();
		}

		// The attack cooldown counts down in every state, not only in idle.
		UpdateSMThings();

		m_animSpeedCtrl.UpdateSpeed();
	}
	// --- END MONO --- //

	// ==== BEGIN API ==== //
	public void OnPause() {
		m_animSpeedCtrl.Pause = true;
	}

	public void OnUnpause() {
		m_animSpeedCtrl.Pause = false;
	}
	
	/// Set dye color as well as apply the CharacterDef's ash color (if it has one)
	/// to the first submesh
	public void SetDyeColor(Color dyeColor) {
		CharacterDef.SetDyeColor(gameObject, dyeColor);
	}

	public void SetTeamColor(Color color) {
		// Without the true argument only active children are found, unlike OnDestroy, which
		// searches inactive ones too.
		MeshRenderer[] meshrenderers = GetComponentsInChildren<MeshRenderer>();
		foreach( var ms in meshrenderers ) {
			if ( ms.gameObject.tag != "TeamIndicator" ) { continue; }
			ms.material.SetColor("_TintColor", color);
		}
	}

	public void SetColor(Color color) {
		SetColor(gameObject, color);
	}

	public static void SetColor(GameObject obj, Color color) {
		// Static so it can tint any character object; it touches every renderer found by the
		// CharacterModel tag or skinned-mesh search.
		Renderer [] renderers = OUtility.FindRenderersWithTagOrSMR(obj, "CharacterModel");
		foreach( Renderer render in renderers ) {
			render.material.color = color;
		}
	}

	public static void SetBlobShadow(Transform characterRoot, bool visible) {
		// Expects the character model as the root's first child with an "MSH_Shadow" child under
		// it; it returns quietly if either is missing, and skips SetActive when the state already
		// matches.
		if( characterRoot == null || characterRoot.childCount == 0 ) { return; }
		Transform blobShadow = characterRoot.GetChild(0).FindChild("MSH_Shadow");
		if( blobShadow == null ) { return; }
		if( blobShadow.gameObject.activeSelf == visible ) {return;}
		blobShadow.gameObject.SetActive(visible);
	}
	
	public void HideBlobShadow() {
		SetBlobShadow(transform, false);
	}
	
	public static void SetLeaderMark(Transform characterRoot, bool visible) {
		if( characterRoot == null || characterRoot.childCount == 0 ) { return; }
		// Same layout rule as SetBlobShadow, for the "LeaderMark" child.
		Transform obj = characterRoot.GetChild(0).FindChild("LeaderMark");
		if( obj == null ) { return; }
		if( obj.gameObject.activeSelf == visible ) {return;}
		obj.gameObject.SetActive(visible);
	}
	
	public void SetLocation(Vector3 position, Quaternion rotation) {
		// Height always comes from the terrain sample, so the y of the passed position is ignored.
		position.y = OUtility.SampleTerrainHeight(position, true, true);
		transform.position = position;
		transform.rotation = rotation;
		m_lookDirection = transform.forward;
	}

	public bool IsDead
	{
		get; private set;
	}
	
	public void Die()
	{
		// The death state is entered before IsDead is set, so OnEntryDeath still runs with IsDead
		// false.
		m_sm.Transition(k_deathState);
		IsDead = true;
		SetTeamColor(Color.clear);
	}

	public void Throw( Vector3 launchVector, float speed )
	{
		// Launch values are stored before the transition because OnEntryThrow reads them on entry.
		m_throwValues.launchVector = launchVector;
		m_throwValues.speed = speed;
		m_sm.Transition(k_throwState);
		// Marked dead at once, so Update stops turning it while it is in the air.
		IsDead = true;
	}

	/// <summary>
	/// Landing callback handed to TrajectoryLaunchHelper in OnEntryThrow: snaps to the ground,
	/// tells the army, flags the throw and then dies with the throw-down animation.
	/// </summary>
	public void ThrowHit()
	{
		Vector3 position = transform.position;
		position.y = OUtility.SampleTerrainHeight(transform.position, true, true);
		transform.position = position;
		MyArmy.OnThrowSoldierHit(this);
		m_thrown = true;
		Die();
	}

	public void Victory()
	{
		m_sm.Transition(k_victoryState);
	}

	public void BeginStun()
	{
		m_sm.Transition(k_stunState);
	}
	/// <summary>
	/// Leaving stun and leaving turtle both return straight to idle, whatever state came before.
	/// </summary>
	public void EndStun()
	{
		m_sm.Transition(k_idleState);
	}

	public void BeginTurtle()
	{
		m_sm.Transition(k_turtleState);
	}
	public void EndTurtle()
	{
		m_sm.Transition(k_idleState);
	}

	public AbilitySoldier MyAbility
	{
		get; set;
	}

	public Army MyTarget
	{
		get; set;
	}

	public bool CommanderAttacked
	{
		get; set;
	}

	public float AttackSpeedRatio
	{
		// Passes straight through to the speed control, which applies it to animation speed.
		get { return m_animSpeedCtrl.AbilitySpeedRatio; }
		set { m_animSpeedCtrl.AbilitySpeedRatio = value; }
	}

	public Army MyArmy
	{
		get; set;
	}

	public bool IsActiveAttack()
	{
		// Needs both a formation and a slot; it is true when the slot is in combat or the
		// formation targets regardless of slot.
		if( MyFormation != null && myMarchPos != null ) {
			return ( myMarchPos.IsCombatActive || MyFormation.AlwaysTarget );
		}
		return false;
	}

	public bool IsCombatActive()
	{
		if( MyFormation != null )
		{
			return MyFormation.IsCombatActive(this);
		}
		return false;
	}

	public MarchFormation MyFormation
	{
		get; set;
	}

	public Vector3 GetAttackDirection()
	{
		Vector3 direction = Vector3.zero;
		// MyFormation must be set here. A formation that always targets, or one with no combat
		// position for this soldier, falls back to the army's forward direction.
		if( MyFormation.AlwaysTarget == false && MyFormation.GetCombatPosition(this, out direction) == true )
		{
			return direction;
		}

		return MyArmy.Forward;
	}

	// interface IAbilitySoldierQuery
	public Transform	IASQ_Transform		{ get { return transform; } }
	public GameObject	IASQ_GameObject		{ get { return gameObject; } }
	public bool		IASQ_IsCommander		{ get { return false; } }
	/// <summary>
	/// Each attach-point property falls back to the soldier's own position or transform when the
	/// child was not found.
	/// </summary>
	public Vector3		IASQ_LaunchPoint		{ get { return ( m_launchObj!=null ) ? m_launchObj.transform.position : transform.position; } }
	public Transform	IASQ_TargetPoint		{ get { return ( m_targetObj!=null ) ? m_targetObj.transform : transform; } }
	public Transform	IASQ_CoreCastPoint	{ get { return transform; } }
	public Transform	IASQ_CastPoint01		{ get { return ( m_castObj1 != null ) ? m_castObj1.transform : transform; } }
	public Transform	IASQ_CastPoint02		{ get { return ( m_castObj2 != null ) ? m_castObj2.transform : transform; } }
	/// <summary>
	/// Lets callers tell a real second cast point from the fallback transform.
	/// </summary>
	public bool		HasCastPoint02		{ get { return ( m_castObj2 != null ); } }
	public Transform	IASQ_PresentationFocusPoint	{ get { return transform; } }
	// - EVENTS - //
	public void ISAE_CastEvent()			{ if( MyAbility!=null ) { MyAbility.PlayCastFX(); } }
	public void ISAE_SwipeStartEvent()		{ if( m_weaponTrail!=null ) { m_weaponTrail.Emit = true; } }
	public void ISAE_SwipeEndEvent()		{ if( m_weaponTrail!=null ) { m_weaponTrail.Emit = false; } }
	public void ISAE_ExecuteEvent()		{ if( MyAbility!=null ) { MyAbility.Execute(); } }

	public void ISAE_CastEventActive()		{ if( MyAbility!=null ) { MyAbility.PlayCastFX(); } }
	public void ISAE_SwipeStartEventActive(){ if( m_weaponTrail!=null ) { m_weaponTrail.Emit = true; } }
	public void ISAE_SwipeEndEventActive()	{ if( m_weaponTrail!=null ) { m_weaponTrail.Emit = false; } }
	public void ISAE_ExecuteEventActive()	{ if( MyAbility!=null ) { MyAbility.Execute(); } }

	/// <summary>
	/// These hooks are accepted from the animation event relay but do nothing here.
	/// </summary>
	public void ISAE_FootstepEvent()		{ }
	public void ISAE_LocomotionEnter()		{ }
	public void ISAE_DefaultAbilityExit()	{ }
	public void ISAE_ActiveAbilityExit()	{ }
	// --- END API --- //

	// ==== BEGIN STATE MACHINE ==== //
	private void InitializeSM () {
		// NOTE: For the love of god, if you decide to add some
		//	new states to Soldier, use readonly strings

		m_sm = SimpleStateMachine.CreateSSM(this.gameObject, "Soldier");

		// - IDLE - //
		SimpleState idleState			= new SimpleState(k_idleState);
		// Idle has only an update callback; it decides between attacking and moving each frame.
		idleState.onUpdate				= OnUpdateIdle;
		m_sm.AddState( idleState );
		
		// - DEATH - //
		SimpleState deathState			= new SimpleState(k_deathState);
		deathState.onEntry				= OnEntryDeath;
		deathState.onUpdate				= OnUpdateDeath;
		deathState.onExit				= OnExitDeath;
		m_sm.AddState( deathState );

		// - VICTORY - //
		SimpleState victoryState		= new SimpleState(k_victoryState);
		victoryState.onEntry			= OnEntryVictory;
		victoryState.onUpdate			= OnUpdateVictory;
		m_sm.AddState( victoryState );
		
		// - THROW - //
		SimpleState throwState			= new SimpleState(k_throwState);
		// Throw has only an entry callback; the soldier stays in this state until the landing
		// callback ThrowHit calls Die.
		throwState.onEntry				= OnEntryThrow;
		m_sm.AddState( throwState );
		
		// - STUN - //
		SimpleState stunState			= new SimpleState(k_stunState);
		stunState.onEntry				= OnEntryStun;
		stunState.onExit				= OnExitStun;
		m_sm.AddState( stunState );

		// - TURTLE - //
		SimpleState turtleState			= new SimpleState(k_turtleState);
		turtleState.onEntry				= OnEntryTurtle;
		turtleState.onExit				= OnExitTurtle;
		m_sm.AddState( turtleState );

		// - MOVE - //
		SimpleState moveState			= new SimpleState(k_moveState);
		moveState.onEntry				= OnEntryMove;
		moveState.onUpdate				= OnUpdateMove;
		moveState.onExit				= OnExitMove;
		m_sm.AddState( moveState );
		
		// - ATTACK - //
		SimpleState attackState			= new SimpleState(k_attackState);
		attackState.onEntry				= OnEntryAttack;
		attackState.onUpdate			= OnUpdateAttack;
		m_sm.AddState( attackState );
		
		// - END - //
		SimpleState endState			= new SimpleState(k_endState);
		// End has no callbacks; victory and death both finish here, and leaving death for it is
		// what destroys the soldier.
		m_sm.AddState( endState );
	}

	private void UpdateSMThings () {
		// Uses Time.deltaTime, while movement in OnUpdateMove uses CombatTimebase's DeltaTime.
		if( m_attackValues.cooldown > 0.0f ) {
			m_attackValues.cooldown -= Time.deltaTime;
		}
	}

	// - IDLE - //
	
	private void OnUpdateIdle () {
		// Attack takes priority; otherwise the slot position is refreshed and the soldier moves
		// only when it is farther than the RequiresMove threshold.
		if( m_attackValues.cooldown <= 0 && IsAttackReady() ){
			m_sm.Transition(k_attackState);
		} else {
			UpdateMovePosition();
			if( RequiresMove() == true ) {
				m_sm.Transition(k_moveState);
			}
		}
	}

	// - DEATH - //
	private void OnEntryDeath ( string previousState ) {
		// Chooses the throw-down animation after a throw landing, and the normal death otherwise.
		if( m_thrown == true)
		{
			m_animator.SetTrigger( MeshAnimatorControllerCombat.TRIGGER_THROWDOWN );
			m_thrown = false;
		}
		else
		{
			m_animator.SetTrigger( MeshAnimatorControllerCombat.TRIGGER_DIE );
		}
		HideBlobShadow();
		m_sm.WaitTime = 1.5f;
	}

	private void OnUpdateDeath () {
		// The first update starts the decay and later ones wait for it; reaching the end state
		// fires OnExitDeath.
		if( m_deathDecay.IsComplete ) {
			m_sm.Transition(k_endState);
		} else if( m_deathDecay.IsStarted == false ) {
			m_deathDecay.StartDecay();
		}
	}

	private void OnExitDeath ( string nextState ) {
		// Deactivates first, then removes the decay component immediately so DestroySoldier finds
		// it already null.
		gameObject.SetActive(false);

		if( m_deathDecay != null ) {
			GameObject.DestroyImmediate(m_deathDecay);
			m_deathDecay = null;
		}
		DestroySoldier();
	}

	/// <summary>
	/// Public teardown: removes the event relay on this object, unloads the character model,
	/// unloads the state machine and destroys the GameObject. Each step is guarded, so it copes
	/// with parts already gone.
	/// </summary>
	public void DestroySoldier () {
		SoldierAnimEvents soldierEvents = GetComponent<SoldierAnimEvents>();
		if( soldierEvents != null ) { GameObject.Destroy( soldierEvents ); }

		UnloadModel();

		if( m_sm != null ) {
			m_sm.UnloadSelf();
			m_sm = null;
		}

		if( m_deathDecay != null ) { GameObject.Destroy( m_deathDecay ); }
		GameObject.Destroy(this.gameObject);
	}

	private void UnloadModel () {
		// The character model is expected as the first child; with no children there is nothing to
		// unload.
		if( this.transform.childCount == 0 ) { return; }
		GameObject charModel = this.transform.GetChild(0).gameObject;
		CharacterDef.Unload(charModel);
	}

	// - VICTORY - //
	private void OnEntryVictory ( string previousState ) {
		m_sm.WaitTime = UnityEngine.Random.Range(0.0f, 1.0f);
	}
	
	private void OnUpdateVictory () {
		// The victory trigger fires on the first update and the machine moves straight to the end
		// state.
		m_animator.SetTrigger( MeshAnimatorControllerCombat.TRIGGER_VICTORY );
		m_sm.Transition(k_endState);
	}

	// - THROW - //
	private void OnEntryThrow( string previousState ) {
		// pickup animation
		m_animator.SetTrigger( MeshAnimatorControllerCombat.TRIGGER_THROW );

		// calc random wiggle
		float offRange = UnityEngine.Random.Range(0.0f, 1.5f);
		// The middle component is always 0, so the random offset only varies the first and third
		// axes, each between 0 and 1.5.
		float depthStrengthRange = UnityEngine.Random.Range(0.0f, 0.0f);
		float wideStrengthRange = UnityEngine.Random.Range(0.0f, 1.5f);
		Vector3 wideDir = new Vector3(offRange, depthStrengthRange, wideStrengthRange);

		// begin launch
		TrajectoryLaunchHelper.Launch(this.gameObject, m_throwValues.launchVector, m_throwValues.speed, 28.0f, wideDir, this.transform.position.y, (Action)ThrowHit);
		HideBlobShadow();
		IsDead = true;
		SetTeamColor(Color.clear);
	}

	// - STUN - //
	private void OnEntryStun ( string previousState ) {
		m_animator.SetBool( "Stun", true );
	}

	private void OnExitStun( string nextState ) {
		m_animator.SetBool( "Stun", false );
	}

	// - TURTLE - //
	private void OnEntryTurtle( string previousState ) {
		m_animator.SetBool( "Turtle", true );
	}

	private void OnExitTurtle( string nextState ) {
		m_animator.SetBool( "Turtle", false );
	}

	// - MOVE - //
	private void OnEntryMove ( string previousState ) {
		// Each move starts from standstill with a fresh random slowdown, smoothing time and
		// variance period.
		m_animator.SetBool( "Move", true );
		m_animator.SetTrigger( MeshAnimatorControllerCombat.TRIGGER_MOVE );
		IsMoving = true;

		m_moveValues.speedVariance = m_moveValues.RandomSpeedVariance;
		m_moveValues.smoothTime = m_moveValues.RandomSmoothTime;

		m_moveValues.varianceTimer = m_moveValues.RandomVariancePeriod;
		m_moveValues.currentSpeed = 0.0f;
		m_moveValues.speedVelocity = 0.0f;
	}
	
	private void OnUpdateMove () {
		UpdateMovePosition();
		bool moveRequired = RequiresMove();
		if( moveRequired == false ) {
			m_sm.Transition(k_idleState);
		}
		
		Vector3 currPosition = transform.position;
		currPosition.y = 0.0f;
		Vector3 targetPosition = m_moveValues.targetPosition;
		targetPosition.y = 0.0f;
		// Heights are zeroed so the direction and distance are horizontal only; SetCurrentPosition
		// puts the height back from the terrain.
		Vector3 direction = targetPosition - currPosition;
		direction.Normalize();

		m_moveValues.varianceTimer -= (CombatTimebase.Instance).DeltaTime;
		// Speed alternates between phases. After a slowdown period (variance 0.1–0.4) comes a
		// rebound that reuses the same period with a negative variance and smoothTime 0.3. Once
		// that ends, a new random slowdown is drawn. For example, a variance of 0.2 rebounds to
		// between -0.02 and -0.06.
		if( m_moveValues.varianceTimer <= 0 ) {
			if( m_moveValues.speedVariance > 0 ) {
				m_moveValues.varianceTimer = m_moveValues.variancePeriod;
				m_moveValues.speedVariance = m_moveValues.ReboundVariance;
				m_moveValues.smoothTime = 0.3f;
			} else {
				m_moveValues.speedVariance = m_moveValues.RandomSpeedVariance;
				m_moveValues.varianceTimer = m_moveValues.RandomVariancePeriod;
				m_moveValues.smoothTime = m_moveValues.RandomSmoothTime;
			}
		}

		float maxSpeed = MyArmy.ArmySpeed;
		// maxSpeed = ArmySpeed × (1 − variance): with ArmySpeed 4, variance 0.25 gives 3, and a
		// rebound of -0.05 gives 4.2.
		maxSpeed -= (maxSpeed * m_moveValues.speedVariance);

		m_animSpeedCtrl.MoveSpeed = maxSpeed;
		// SmoothDamp eases currentSpeed toward maxSpeed over smoothTime instead of jumping to it.
		m_moveValues.currentSpeed = Mathf.SmoothDamp(m_moveValues.currentSpeed, maxSpeed, ref m_moveValues.speedVelocity, m_moveValues.smoothTime);

		// MoveTowards never steps past the target, however large the speed.
		Vector3 newPosition = Vector3.MoveTowards(currPosition, targetPosition, ( m_moveValues.currentSpeed * (CombatTimebase.Instance).DeltaTime));

		SetCurrentPosition( newPosition );
		SetCurrentRotation( direction );
	}
	
	private void OnExitMove ( string nextState ) {
		m_animator.SetBool( "Move", false );
		IsMoving = false;
	}
	
	private bool RequiresMove() {
		Vector3 currPosition = transform.position;
		currPosition.y = 0;
		Vector3 targetPosition = m_moveValues.targetPosition;
		targetPosition.y = 0;

		// Compares the squared horizontal distance with 0.2, so the soldier stays put when it is
		// within about 0.447 units of its slot.
		bool requiresMove = (( currPosition - targetPosition).sqrMagnitude>0.2f);
		return requiresMove;
	}
	
	private void UpdateMovePosition() {
		m_moveValues.targetPosition = GetFormationPosition();
	}
	
	private Vector3 GetFormationPosition () {
		// With no formation or slot the current position is returned, so RequiresMove is false and
		// the soldier stands still.
		if( MyFormation != null ) {
			// Only update MarchPos if it's invalid, not if I see a better opening
			if( myMarchPos == null || myMarchPos.MySoldier != this ) {
				// Update my own position instead of uptdating entire array
				myMarchPos = MyFormation.GetMarchPos( this );
			}
			if( myMarchPos != null ) {
				return myMarchPos.MyPosition;
			}
		}
		return this.transform.position;
	}
	
	public void SetCurrentPosition ( Vector3 position ) {
		position.y = OUtility.SampleTerrainHeight(position, true, true);
		transform.position = position;
	}
	
	public void SetCurrentRotation ( Vector3 inDirection ) {
		// A near-zero direction is ignored, keeping the previous look direction.
		if( inDirection.sqrMagnitude > Mathf.Epsilon ) {
			m_lookDirection = inDirection;
			m_lookDirection.y = 0;
			// A turn only starts when the gap exceeds 5 degrees; while a turn is already running,
			// the new direction simply replaces the target.
			if( m_updateLookDirection == false ) {
				float angle = Vector3.Angle(transform.forward, m_lookDirection);
				if( angle > k_lookDirectionMinAngle ) {
					m_updateLookDirection = true;
				}
			}
		}
	}

	public bool IsMoving
	{
		get; set;
	}

	// - ATTACK - //
	private void OnEntryAttack ( string previousState ) {
		// animStarted is reset for the two-phase check in OnUpdateAttack, and CommanderAttacked is
		// cleared so a commander-synced soldier waits for the next commander attack. MyAbility is
		// non-null here because IsAttackReady required it.
		m_animator.SetTrigger( MeshAnimatorControllerCombat.TRIGGER_ATTACKDEFAULT );
		m_attackValues.animStarted = false;
		CommanderAttacked = false;
		FaceTarget();
		MyAbility.Start( this, MyTarget );
	}

	private void OnUpdateAttack () {
		// Two phases: first wait until animator layer 0 is in any of the four attack states, then
		// wait until it has left all of them. After that a random 0.2–0.5 s cooldown is set and
		// the soldier returns to idle.
		if( m_attackValues.animStarted == false ) {
			// check for animation start
			if( m_animator.IsState(m_attackValues.attackState1, 0) ||
			    m_animator.IsState(m_attackValues.attackState2, 0) ||
			    m_animator.IsState(m_attackValues.attackState3, 0) ||
			    m_animator.IsState(m_attackValues.attackState4, 0) ) {
				m_attackValues.animStarted = true;
			}
		} else if( m_animator.IsState(m_attackValues.attackState1, 0) == false &&
			m_animator.IsState(m_attackValues.attackState2, 0) == false &&
			m_animator.IsState(m_attackValues.attackState3, 0) == false &&
			m_animator.IsState(m_attackValues.attackState4, 0) == false ) {

			m_attackValues.cooldown = UnityEngine.Random.Range(0.2f, 0.5f);

			m_sm.Transition(k_idleState);
		}
	}

	private bool IsAttackReady () {
		if( MyAbility != null && MyFormation != null && myMarchPos != null ) {
			// When the formation syncs to the commander, attacks wait until CommanderAttacked has
			// been set.
			if( MyFormation.SyncToCommander == false || CommanderAttacked == true ) {
				if( IsActiveAttack() ) {
					// The target comes from the slot's entries; a formation that always targets
					// falls back to the army's current target.
					MyTarget = MyFormation.GetTarget(myMarchPos.MySlots);
					if( MyTarget == null && MyFormation.AlwaysTarget == true ) {
						// Look for my army's target
						MyTarget = MyArmy.CurrentTarget;
					}
					if( MyTarget != null ) {
						return true;
					}
				}
			}
		}
		return false;
	}

	private void FaceTarget () {
		Vector3 lookDirection = transform.forward;
		if( MyTarget != null ) {
			// A target at the same position gives a zero vector, so the current forward is kept.
			Vector3 targetDirection = (MyTarget.transform.position - transform.position).normalized;
			if( targetDirection.sqrMagnitude > Mathf.Epsilon ) {
				lookDirection = targetDirection;
			}
		}
		SetCurrentRotation (lookDirection );
	}
	// --- END STATE MACHINE --- //

	// local classes
	private sealed class ThrowData {
		public float speed = 0.0f;
		public Vector3 launchVector = Vector3.zero;
	}

	private sealed class MoveData {
		public float speedVariance = 0.0f;
		public float variancePeriod = 0.0f;
		public float varianceTimer = 0.0f;
		public float smoothTime = 0.0f;
		public float currentSpeed = 0.0f;
		public float speedVelocity = 0.0f;
		public Vector3 targetPosition = Vector3.zero;

		/// <summary>
		/// The random period is also stored in variancePeriod, which the rebound branch in
		/// OnUpdateMove reuses.
		/// </summary>
		public float RandomVariancePeriod {
			get {
				variancePeriod = UnityEngine.Random.Range(0.9f, 1.7f);
				return variancePeriod;
			}
		}

		public float RandomSpeedVariance {
			get { return UnityEngine.Random.Range(0.1f, 0.4f); }
		}

		public float RandomSmoothTime {
			get { return UnityEngine.Random.Range(0.1f, 0.3f); }
		}

		public float ReboundVariance {
			// Scales the current variance by a negative factor, turning a slowdown into a small
			// speed-up.
			get { return ( speedVariance * UnityEngine.Random.Range(-0.1f, -0.3f) ); }
		}
	}

	private sealed class AttackData {
		public bool animStarted = false;
		/// <summary>
		/// Animator state names OnUpdateAttack checks on layer 0, read from the string table.
		/// </summary>
		public readonly string attackState1 = j.StringTable.Get(32860);
		public readonly string attackState2 = j.StringTable.Get(48902);
		public readonly string attackState3 = j.StringTable.Get(48933);
		public readonly string attackState4 = j.StringTable.Get(48964);
		public float cooldown = 0.0f;
	}
}
