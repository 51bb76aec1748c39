using UnityEngine;
using System;
using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// This is the base class for all ability objects. Subclasses define the core behavior of each ability
/// by implementing the virtual methods of this class.
/// </summary>
public partial class Ability : IFXAnimControlOwner
{
    protected AbilityPresentationBase m_presentation;
    protected float m_startTime;
    protected bool m_isCancelled;
    protected bool m_isCooldownActive;
    protected bool m_isRunning;
    protected bool m_energyReservedButNotSpent;
    protected int m_firingSequence;
    protected FlankBonus m_flankBonus;
    protected ICombatObject m_myArmy;
    protected IAbilitySoldierQuery m_commander;
    protected ICombatObject m_target;

    //for placeable abilities only
    protected Transform m_worldTarget;
    protected GameObject m_tacticPoint;

    protected int m_energyTag;
    protected bool m_aiHold;
    public bool m_printPresentationTime; //debug only
    protected float m_presentationStartTime; //debug only

    protected List<int> m_pendingPayloads;
    protected HashSet<int> m_targetedArmies; //targets hit by pending payloads, for debug

    /// <summary>
    /// Starting with an empty delegate lets CancelFX invoke it with no null check, even when
    /// nothing has subscribed.
    /// </summary>
    private Action m_cancelFXHandlers = delegate { };

    public event Action IAC_cancel
    {
        add
        {
            m_cancelFXHandlers += value;
        }
        remove
        {
            m_cancelFXHandlers -= value;
        }
    }

    /// <summary>
    /// Constructor for the base ability object
    /// </summary>
    /// <param name="abilityName"> The name of the ability in its data sheet. </param>
    /// <param name="owner"> The combat object that fired the ability. </param>
    public Ability(string abilityName, ICombatObject owner)
    {
        // -1 means no energy reservation is held.
        m_energyTag = -1;
        m_pendingPayloads = new List<int>();
        Create(abilityName, owner);
    }

    /// <summary>
    /// Ability data property
    /// </summary>
    public AbilityData AbilityData { get; private set; }

    /// <summary>
    /// The name of the ability as identified in the data sheet.
    /// </summary>
    public string Name { get; private set; }

    /// <summary>
    /// A simple test to determine if this ability is passive or not.
    /// </summary>
    public bool IsPassive
    {
        get { return AbilityData.BehaviorType == AbilityBehaviorType.ABT_Passive; }
    }

    public bool IsPlaceable
    {
        get { return AbilityData.BehaviorType == AbilityBehaviorType.ABT_Placeable; }
    }

    /// <summary>
    /// Property holding ai info about the target state, can these abilities be cast at it.
    /// </summary>
    public bool AiHasTarget { get; set; }

    /// <summary>
    /// Implementation of the ability create method. It takes the ability name and owner object
    /// and sets up the ability. Should be called by all base classes within their own create methods.
    /// </summary>
    /// <param name="name"> The ability name. </param>
    /// <param name="owner"> The object that cast the ability. </param>
    protected void Create(string name, ICombatObject owner)
    {
        this.Name = name;
        this.m_myArmy = owner;
        this.AbilityData = AbilityData.GetAbilityData(name); 
        this.AiHasTarget = false;
		// The hit set is created here, not in the constructor, because Start and UpdateTargetsHit
		// rely on Create having run.
		m_targetedArmies = new HashSet<int>();

        //register on ICO events
        //NOTE: do NOT register on ICO_Cast - that would recurse infinitely
        this.m_myArmy.ICO_OnDeath += OnDeathEvent;
		this.m_myArmy.ICO_OnEndCombat += OnAbortEvent;
        // Only hero and enemy teams get a presentation. For any other team m_presentation stays
        // null, and every use checks for null.
        if (this.AbilityData.HasPresentation)
        {
            if (m_myArmy.ICO_Team == Team.TEAM_FRIEND)
            {
                this.m_presentation = new AbilityPresentationHero(this, m_myArmy, 
                    this.AbilityData.FXPack.PresentationTime, this.AbilityData.FXPack.PresentationHorizontalOffset);
            }
            else if (m_myArmy.ICO_Team == Team.TEAM_ENEMY)
            {
                this.m_presentation = new AbilityPresentationEnemy(this, m_myArmy, 
                    this.AbilityData.FXPack.PresentationTime, this.AbilityData.FXPack.PresentationHorizontalOffset);
            }
        }

        //instanitiate tactic point
        if (this.AbilityData.BehaviorType == AbilityBehaviorType.ABT_Placeable)
        {
            if (!string.IsNullOrEmpty(this.AbilityData.TacticPoint))
            {
                UnityEngine.Object resource = Resources.Load(this.AbilityData.TacticPoint);
                if (resource != null)
                {
                    this.m_tacticPoint = GameObject.Instantiate(resource) as GameObject;
                    if (this.m_tacticPoint != null)
                    {
                        // The tactic point starts 20 units in front of the commander and becomes
                        // the world target for placeable abilities.
                        this.m_tacticPoint.transform.position = m_myArmy.ICO_Commander_Transform.position + m_myArmy.ICO_Commander_Transform.forward * 20.0f;
                        this.m_worldTarget = m_tacticPoint.transform;
                        IDeployTactPoint model = m_tacticPoint.GetComponent<IDeployTactPoint>();
                        if (model != null)
                        {
                            model.OwnerArmy = m_myArmy;
                            model.OwnerAbility = this;
                        }
                        if (m_myArmy.ICO_Team == Team.TEAM_ENEMY)
                        {
                            // Enemy tactic points exist but are hidden; the object and its owner
                            // links are still set up.
                            m_tacticPoint.gameObject.SetActive(false); //hide tactic points from enemies
                        }
                    }
                }
                else
                {
                    Debug.LogWarning("WARNING: could not load resource path: " + this.AbilityData.TacticPoint);
                }
            }
        }
    }

    /// <summary>
    /// True if the ability has a presentation, ie needs a time based update.
    /// </summary>
    /// <returns></returns>
    public bool RequiresTimebaseControl()
    {
        return this.AbilityData.HasPresentation;
    }

	/// <summary>
	/// Checks if the ability is ready to cast. The ability is ready if
	/// the cooldown time has finished since the last time it was cast,
	/// there is enough energy, the ability is not currently in progress,
	/// and its presentation is not running.
	/// You can do any additional checks in this function by overriding it,
	/// just don't forget to still call the base IsReady() function (see 
	/// HealAbility for an example).
	/// </summary>
	/// <returns></returns>
	public virtual bool IsReady()
	{
		bool energyTest = CombatMgr.Instance.GetCurrentEnergy (m_myArmy.ICO_Team) >= this.AbilityData.EnergyCost;
		return IsCooldownReady () && energyTest && !m_isRunning && IsReadyPresentation ();
	}

    private bool IsCooldownReady()
    {
        // Finding the cooldown over also clears the active flag, so later checks skip the time
        // comparison until Start sets it again.
        bool cooldownTest = false;

        //check cooldown
        if (m_isCooldownActive)
        {
            //if cooldown active, check cooldown time against start time
            if (Time.time - m_startTime >= this.GetCooldown())
            {
                cooldownTest = true;
                m_isCooldownActive = false;
            }
        }
        else
        {
            cooldownTest = true;
        }
        return cooldownTest;
    }

	/// <summary>
	/// Returns the cooldown time for the ability, which could
	/// be different from the AbilityData cooldown time in some
	/// circumstances, such as for a basic attack.
	/// </summary>
	/// <returns>The cooldown.</returns>
	public float GetCooldown()
	{
		float cooldown = 0.0f;
		//basic attack uses the army cycle time, all other abilities use data
		if (this.AbilityData.IsBasicAttack())
		{
			cooldown = m_myArmy.ICO_Stats.BasicAttackCycleTime;
		}
		else
		{
			cooldown = this.AbilityData.Cooldown;
		}
		return cooldown;
	}

    /// <summary>
    /// Indicates if the ability has completed its action, including 
    /// all cooldown stuff. You can, for example, have powerup
    /// abilities that return completions immediately.
    /// </summary>
    /// <returns>True if the ability is done, meaning IsReady will soon be true. False otherwise.</returns>
    public virtual bool IsDone()
    {
        // While the AI holds the ability it reports not done even if not running, so the caller
        // waits for AiEnd.
        return m_aiHold ? false : !m_isRunning;
    }

	public void ReserveEnergyCost()
	{
		// The tag from ReserveEnergy is later passed to RemoveEnergy in Start. RestoreEnergyCost
		// resets the tag to -1 so that a stale tag is never spent.
		m_energyTag = CombatMgr.Instance.ReserveEnergy (m_myArmy.ICO_Team, this.AbilityData.EnergyCost);
		m_energyReservedButNotSpent = true;
	}

	public void RestoreEnergyCost()
	{
		if (m_energyReservedButNotSpent) 
		{
			CombatMgr.Instance.RestoreEnergy(m_myArmy.ICO_Id, m_myArmy.ICO_Team, this.AbilityData.EnergyCost);
			m_energyReservedButNotSpent = false;
            m_energyTag = -1;
		}
	}

    /// <summary>
    /// Kicks off the ability. You can do your own initialization and testing in here,
    /// such as to remove energy and trigger cooldowns. You must also use this function
    /// to set m_isCooldownActive and m_isRunning to 'true', respectively. This means
    /// when basic attacking, all abilities' cooldowns will effectively be enacted 
    /// because of the cycle time (i.e. 3, 4, 5 sec cooldowns don't really do anything). 
    /// But when manually firing off soldiers, the cooldown can be used effectively.
    /// </summary>
    /// <returns>True if successfully started. False if there was an error condition and the ability 
    /// did not fire off.</returns>
    public virtual bool Start(IAbilitySoldierQuery commander, ICombatObject target)
    {
        m_aiHold = false;
        if (!commander.IASQ_IsCommander)
        {
            Debug.LogWarning("WARNING: Incorrect commander model.");
            this.Cancel();
            return false;
        }
        if (this.AbilityData.BehaviorType == AbilityBehaviorType.ABT_Passive ||
           this.AbilityData.BehaviorType == AbilityBehaviorType.ABT_Placeable)
        {
            Debug.LogWarning("WARNING: " + this.AbilityData.Name + " cannot be fired off as a free ability.");
            this.Cancel();
            return false;
        }
        if (this.AbilityData.RequiresTarget && target == null)
        {
            string msg = string.Format("WARNING: {0} requires a target and no target was passed during Start.", this.AbilityData.Name);
            Debug.LogWarning(msg);
            this.Cancel();
            return false;
        }

        //assign fields
        m_target = target;
        m_commander = commander;

        // Start returns false here without Cancel, so a caller retrying while a cast is still
        // running keeps its energy reservation; the earlier checks cancel because those abilities
        // can never start.
        if (m_isRunning || !IsReadyPresentation())
        {
            return false;
        }

		//energy costs are handled here
		if (CombatMgr.Instance.CurrentBattleMode != BattleMode.BATTLE_MODE_TUTORIAL) 
		{
			// Spending with the reservation tag settles the earlier ReserveEnergyCost. In tutorial
			// mode nothing is spent, yet the tag and reserved flag are still cleared below, so a
			// later Cancel never restores energy that was not taken.
			CombatMgr.Instance.RemoveEnergy (m_myArmy.ICO_Id, m_myArmy.ICO_Team, this.AbilityData.EnergyCost, m_energyTag);
		}
        m_energyTag = -1;
		m_energyReservedButNotSpent = false;

        CalculateHealthCost();

		m_startTime = Time.time;
		m_isCancelled = false;
		m_isRunning = true;
		m_isCooldownActive = true;
		// The sequence number stamps this cast's payloads. UpdateTargetsHit drops reports whose
		// number differs, so hits from an older cast never count toward this one.
		m_firingSequence++;
		// Cleared per cast so the hit count sent to CombatMgr only counts armies newly hit by this
		// firing sequence.
		m_targetedArmies.Clear ();

        if (!string.IsNullOrEmpty(this.AbilityData.FXPack.CastSound))
        {
            m_myArmy.ICO_PlaySoundHighPriority(this.AbilityData.FXPack.CastSound);
        }

        AbilityManager.Instance.AbilityStarted(this);

        //update flank bonus only if this is a basic attack
        if (this.AbilityData.IsBasicAttack())
        {
            // Only basic attacks pick up a flank bonus; other abilities fire with whatever
            // m_flankBonus holds, which Execute resets to FB_None after each firing.
            m_flankBonus = m_myArmy.ICO_FlankBonusClear;
        }

        //Debug check for pending payloads
        if (m_pendingPayloads.Count != 0)
        {
            Debug.LogWarning("WARNING: Summoner Ability has existing payloads at the time of Start.");
            // Leftover payloads from an earlier cast are removed before new ones are queued, so
            // Execute never activates payloads from two casts at once.
            CancelPendingPayloads(); //kill payloads that are already there
        }
        //create new payloads
        FireOffPayloads(m_firingSequence); //parameter is the seq number of the casting
        m_presentationStartTime = Time.time;
        if (m_presentation != null) m_presentation.Start(GetPreCalculatedTargets());

        return true;
    }

    /// <summary>
    /// The driving function of the class that updates the ability time wise. 
    /// This function must be implemented by subclasses to have some useful 
    /// behavior. The base function here, however, will update some default
    /// behavior that any subclass must have, such as allowing the presentation
    /// to run and doing some bookkeeping. Note that since the ability manager
    /// handles all the update calls for all active abilities, using base.Update()
    /// is necessary to do the base functionality, which includes handling the 
    /// communication between the presentation and the ability queries! If you 
    /// override and don't do base.Update(), which you might consider doing
    /// occasionally, e.g. for MultiAbility, things will not work or be broken.
    /// </summary>
    public virtual void Update()
    {
        //handle presentation update here
        if (m_presentation != null) m_presentation.Update();
    }

    /// <summary>
    /// Called when the ability must execute. There is a funnel by which this function
    /// is used to control the fire off of abilities, namely tied to the testing of the
    /// various presentation/subscribe booleans. That test is to be performed by this
    /// function currently and not the update function.
    /// </summary>
    public virtual void Execute()
    {
        if (m_isCancelled)
        {
            //in case it was cancelled somehow and we didn't catch it on time
            return;
        }
        if (!m_isRunning)
        {
            Debug.LogWarning("WARNING: tried to Execute ability " + this.AbilityData.Name + " but it was not running.");
            return;
        }

        if (m_commander == null || !m_commander.IASQ_IsCommander)
        {
            Debug.LogError("ERROR: Need a commander model to function properly. Cancelling ability.");
            this.Cancel();
            return;
        }

        //this fires off the payload
        this.m_isRunning = false; //do this before the subscribers get a chance to mess with me somehow

        if (m_myArmy.ICO_Team == Team.TEAM_FRIEND && m_presentation != null && m_printPresentationTime)
        {
            Debug.Log("PRESENTATION TIME" + ": " + (Time.time - m_presentationStartTime));
        }

        if (this.AbilityData.FXPack.ScreenShake)
        {
            if (this.AbilityData.FXPack.ShakePoint == ScreenShakePoint.Execute)
            {
                // Shakes here only when the data puts the shake at Execute. PlayCastFX handles
                // shakes set to Cast, so each ability shakes at most once per cast.
                if (m_myArmy.ICO_Team == Team.TEAM_FRIEND)
                {
                    CombatCameraControl cam = Camera.main.GetComponent<CombatCameraControl>();
                    if (cam != null)
                    {
                        cam.Shake(this.AbilityData.FXPack.ShakeSize);
                    }
                }
            }
        }

        //handle presentation FX
        if (m_presentation != null) m_presentation.OnAbilityExecute();

        //attach the flank bonus to all payloads 
        foreach (int id in m_pendingPayloads)
        {
            IAbilityPayloadQuery payload = AbilityManager.Instance.GetPayload(id);
            if (payload != null)
            {
                payload.IPQ_FlankBonus = m_flankBonus;
                AbilityManager.Instance.ActivatePayload(id);

                if (AbilityManager.Instance.DebugEnabled)
                {
                    object[] args = new object[] { CombatTimebase.Instance.TotalTime, m_myArmy.ICO_Id, Name, payload.IPQ_Id };
                    string msg = string.Format("FIRED {0}  {1}  {2}  {3}", args);
                    Debug.Log(msg);
                    
                }
            }
        }
        m_pendingPayloads.Clear();
        // Resetting the bonus stops a basic attack's flank bonus from carrying into a later
        // non-basic cast, which never sets it.
        m_flankBonus = FlankBonus.FLANK_BONUS_NONE;

        if (!string.IsNullOrEmpty(this.AbilityData.FXPack.ExecuteSound))
        {
            m_myArmy.ICO_PlaySoundHighPriority(this.AbilityData.FXPack.ExecuteSound);
        }
    }

    /// <summary>
    /// Cancel the current ability and clean it up.
    /// </summary>
    public virtual bool Cancel()
    {
        // Cancel leaves m_isCooldownActive and m_startTime alone, so an ability cancelled after
        // Start still waits out its cooldown.
        m_isCancelled = true;
        m_isRunning = false;
        m_aiHold = false;
        m_energyTag = -1;

        //do this for all cancels? there's no reason to have an effect if cancelled.
        CancelFX();
        CancelPendingPayloads();
        // Refunds only while a reservation is still unspent; after Start has spent the energy this
        // does nothing.
        RestoreEnergyCost();

        if (AbilityManager.Instance.DebugEnabled)
        {
            
            Debug.Log("CANCEL" + "     " + this.AbilityData.Name);
        }
        return true;
    }

    /// <summary>
    /// Cancels the cooldown here.
    /// </summary>
    public void CancelCooldown()
    {
    }

    /// <summary>
    /// Cancels the ability presentation if it is currently running.
    /// </summary>
    public void CancelPresentation()
    {
        if (m_presentation != null && m_presentation.IsRunning())
        {
            m_presentation.Cancel();
        }
    }

    /// <summary>
    /// Cancels all the currently pending payloads that are in the queue in AbilityManager.
    /// </summary>
    protected void CancelPendingPayloads()
    {
        foreach (int index in m_pendingPayloads)
        {
            AbilityManager.Instance.RemovePayload(index);
        }
        m_pendingPayloads.Clear();
    }

    /// <summary>
    /// Cancels any FX belonging to this ability.
    /// </summary>
    public void CancelFX()
    {
        m_cancelFXHandlers();
    }

    /// <summary>
    /// Called from outside to hold this ability.
    /// This is used by CombatAI to prime an attack waiting for the right timing.
    /// </summary>
    public void AiBegin()
    {
        m_aiHold = true;
    }

    /// <summary>
    /// Called from outside to release-to-go an ability that was being held.
    /// You don't need to call this if the ability was not being held, however
    /// you can only hold an ability once, and at the release an execute event
    /// must be generated. 
    /// </summary>
    public void AiEnd()
    {
        m_aiHold = false;
    }

    /// <summary>
    /// Tests that no presentation is currently running.
    /// </summary>
    /// <returns><c>true</c>, if there is no presentation or it is not running, <c>false</c> otherwise.</returns>
    private bool IsReadyPresentation()
    {
        if (this.m_presentation == null || !this.m_presentation.IsRunning())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Plays the cast FX on the commander.
    /// </summary>
    public void PlayCastFX()
    {
        if (m_myArmy == null || m_myArmy.ICO_Commander == null) return;

        int handlerID = m_myArmy.ICO_Commander.IASQ_GameObject.layer;

        if (!string.IsNullOrEmpty(this.AbilityData.FXPack.CoreCastFX))
        {
            PlayCastFXPath(this.AbilityData.FXPack.CoreCastFX, m_myArmy.ICO_Commander.IASQ_CoreCastPoint, handlerID);
        }
        if (!string.IsNullOrEmpty(this.AbilityData.FXPack.HandCastFX))
        {
            PlayCastFXPath(this.AbilityData.FXPack.HandCastFX, m_myArmy.ICO_Commander.IASQ_CastPoint01, handlerID);
            // The hand FX plays on the second cast point only when the commander has one.
            if (m_myArmy.ICO_Commander.HasCastPoint02)
            {
                PlayCastFXPath(this.AbilityData.FXPack.HandCastFX, m_myArmy.ICO_Commander.IASQ_CastPoint02, handlerID);
            }
        }

        if (this.AbilityData.FXPack.ScreenShake)
        {
            if (this.AbilityData.FXPack.ShakePoint == ScreenShakePoint.Cast)
            {
                // Only hero-team casts shake the camera. A missing CombatCameraControl on the main
                // camera skips the shake.
                if (m_myArmy.ICO_Team == Team.TEAM_FRIEND)
                {
                    CombatCameraControl cam = Camera.main.GetComponent<CombatCameraControl>();
                    if (cam != null)
                    {
                        cam.Shake(this.AbilityData.FXPack.ShakeSize);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Plays the cast FX path.
    /// </summary>
    /// <param name="fxPath">Fx path.</param>
    /// <param name="parent">Parent.</param>
    /// <param name="handlerID">Layer to put the FX on.</param>
    private void PlayCastFXPath(string fxPath, Transform parent, int handlerID)
    {
        // FX are played only while the ability is running. Cast FX or weapon trails that arrive
        // after Execute or Cancel are quietly dropped.
        if (!m_isRunning)
        {
            //this is an error, but its caused by cooldown differences between the FX and the payload for AI,
            //so just return instead of flooding test outcome
            return;
        }

        IFXInstance fxInstance = FXMgr.PlayFX(fxPath, parent, Vector3.zero, default(Quaternion));
        if (fxInstance != null && fxInstance.GameObject != null)
        {
            // The FX is moved onto the commander's layer so it renders with that commander.
            NGUITools.SetLayer(fxInstance.GameObject, handlerID);
            FXAnimCtrl control = fxInstance.GameObject.GetComponent<FXAnimCtrl>();
            if (control != null)
            {
                // Registering hooks the FX to IAC_cancel so that Cancel can stop it. FX without an
                // FXAnimCtrl cannot be cancelled this way.
                control.RegisterOwner(this);
            }
            else
            {
                Debug.Log(this.AbilityData.Name + ": FXAnimCtrl not found on " + fxPath);
            }
        }
        else
        {
            Debug.LogError(this.AbilityData.Name + ": Error loading FX at path: " + fxPath);
        }
    }

    /// <summary>
    /// Callback invoked when presentation finishes.
    /// </summary>
    public void OnPresentationFinish()
    {
        //the presentation finish is what determines the correct 'start time' for the
        //ability that you actually see when it starts going.
        //trying to use payload execute isn't possible since we don't know that a payload
        //will be generated by the ability in the future (100 threat, and nothing hapepns type ability)
        CombatMgr.Instance.OnActiveAbilityStartComplete(m_myArmy.ICO_Id);
    }
    
    /// / Event handlers /


    /// <summary>
    /// Event listener for army death. This is used to clean this object
    /// out of the manager quickly and prevent further errors.
    /// </summary>
    /// <param name="publisher"></param>
    public void OnDeathEvent(ICombatObject publisher)
    {
        if (AbilityManager.Instance.DebugEnabled)
        {          
            Debug.Log("CANCEL" + "     " + this.AbilityData.Name + "    ON DEATH");
        }
        // Death is treated like any abort; the publisher argument is not used.
        OnAbortEvent();
    }

    /// <summary>
    /// Event listener for combat end or other manual army cancels. 
    /// </summary>
    public void OnAbortEvent()
    {
        if (AbilityManager.Instance.DebugEnabled)
        {
            Debug.Log("CANCEL" + "     " + this.AbilityData.Name + "    ON ABORT");
        }
        bool result = Cancel();
    }



    /// / End Event handlers /


    
    /// <summary>
    /// Returns the targets the pending payloads would hit if they were to fire off.
    /// </summary>
    /// <returns></returns>
    public IList<ICombatObject> GetPreCalculatedTargets()
    {
        List<ICombatObject> precalTargets = new List<ICombatObject>();
        foreach (int index in m_pendingPayloads)
        {
            IAbilityPayloadQuery payload = AbilityManager.Instance.GetPayload(index);
            if (payload != null)
            {
                precalTargets.AddRange(payload.IPQ_GetPrecalculatedTargets());
            }
            else
            {
                Debug.LogWarning("WARNING: pending payload is null for ability " + this.AbilityData.Name);
            }
        }
        return precalTargets;
    }

    /// <summary>
    /// Payload will call this when they actually hit something so that the attacking person can accumulate who they hit.
    /// </summary>
    /// <param name="sequenceNumber"></param>
    /// <param name="targets"></param>
    public void UpdateTargetsHit(int sequenceNumber, HashSet<int> targets)
    {
        if (this.AbilityData.BehaviorType == AbilityBehaviorType.ABT_Passive ||
           this.AbilityData.BehaviorType == AbilityBehaviorType.ABT_Placeable)
        {
            return;
        }

        // Casts that arrive late carry an old sequence number and are ignored.
        if (sequenceNumber != m_firingSequence) return; //payload result came from some older casting of this ability, and we should ignore it

        // The count comes from the growth of the set, so armies already recorded for this cast are
        // not counted twice. For example, 3 recorded, report {2,3,4} where 2 and 3 are already in,
        // gives size 1.
        int startSize = m_targetedArmies.Count;
        m_targetedArmies.UnionWith(targets);
        int size = m_targetedArmies.Count - startSize;

        if (size > 0)
        {
            //these are sent to the activity ai to see if it 'hit' something or not.
            CombatMgr.Instance.OnActiveAbilityHit(m_myArmy.ICO_Id, this.AbilityData.Name, size);
        }
    }

    /// <summary>
    /// Subtracts the health percentage cost if one is defined in the data sheet.
    /// Only works if called prior to the ability actually doing stuff.
    /// 
    /// Called from Start.
    /// </summary>
    private void CalculateHealthCost()
    {
        float healthCost = this.AbilityData.HealthCostPercent;
        if (healthCost <= 0.0f)
        {
            return;
        }
        float startCost = m_myArmy.ICO_Stats.CurrentHp;
        // The cost is a percentage of current HP, not max HP, and the int cast truncates it. For
        // example, 250 HP at a 10% cost takes 25, giving 225; 9 HP at 10% takes 0.
        float subtractedCost = startCost * (healthCost / 100.0f);
        m_myArmy.ICO_Stats.CurrentHp -= (int) subtractedCost;
        // The health cost can never kill: HP is clamped to at least 1.
        if (m_myArmy.ICO_Stats.CurrentHp < 1)
        {
            m_myArmy.ICO_Stats.CurrentHp = 1;
        }
    }

    /// <summary>
    /// No longer using this stuff, not updating it, unsure
    /// how much it matters
    /// </summary>
    /// <param name="commander"></param>
    /// <returns></returns>
    private int GetAbilityLevelForCommander(IAbilitySoldierQuery commander)
    {
        int result = 0;
        if (m_myArmy != null)
        {
            if (commander != null)
            {
                if (commander.IASQ_IsCommander)
                {
                    result = m_myArmy.ICO_GetAbilityLevel(this.AbilityData.Name);
                }
            }
        }
        return result;
    }

    public void PlayWeaponTrail01()
    {
        PlayWeapTrailsPath(this.AbilityData.FXPack.WeaponTrail01);
    }

    public void PlayWeaponTrail02()
    {
        PlayWeapTrailsPath(this.AbilityData.FXPack.WeaponTrail02);
    }

    public void PlayWeaponTrail03()
    {
        PlayWeapTrailsPath(this.AbilityData.FXPack.WeaponTrail03);
    }

    private void PlayWeapTrailsPath(string fxPath)
    {
        if (m_isRunning)
        {
            if (!string.IsNullOrEmpty(fxPath))
            {
                PlayCastFXPath(fxPath, m_myArmy.ICO_Commander.IASQ_Transform, m_myArmy.ICO_Commander.IASQ_GameObject.layer);
            }
        }
    }

    /// <summary>
    /// Makes this cast's payloads, one per payload of the ability in order, and queues them in the
    /// AbilityManager; Execute activates them.
    /// </summary>
    protected void FireOffPayloads(int sequenceNumber)
    {
        int level = m_myArmy.ICO_GetAbilityLevel(this.AbilityData.Name);
        foreach (AbilityDataPayload payloadData in this.AbilityData.Payloads)
        {
            AbilityPayload payload = m_commander.IASQ_IsCommander
                ? AbilityPayload.CreateForCommander(sequenceNumber, this, level, this.AbilityData, payloadData, m_myArmy, m_commander, m_target, m_worldTarget, false)
                : AbilityPayload.CreateForSoldier(sequenceNumber, this, level, this.AbilityData, payloadData, m_myArmy, m_commander, m_target, m_worldTarget, false);
            AbilityManager.Instance.RegisterPayload(payload);
            m_pendingPayloads.Add(payload.GetId());
        }
    }

    private struct PendingPayloadEntry
    {
        public int m_payloadId;
        public AbilityDataPayload m_payloadData;
        public PendingPayloadEntry(int payloadId, AbilityDataPayload payloadData)
        {
            m_payloadId = payloadId;
            m_payloadData = payloadData;
        }
    }
}
