/*
 * Tracks one buff or debuff that an initiator places on a target, and drives it from creation to
 * teardown. The constructor builds two triggers from the behavior data: the buff trigger decides
 * attach and detach, and the proc trigger decides when the proc payload fires. The constructor
 * also computes the duration and subscribes to the target's death. Execute evaluates the state
 * once, and Update then advances the trigger, re-evaluates the state, polls the proc and counts
 * down the duration while Active. Attach and detach go out through CombatMgr.TakeBuff and
 * RemoveBuff, while visuals come in through OnActivate and teardown through OnDisable.
 */
using UnityEngine;
using net.velmevel.proto;

/// <summary>
/// Captures a buff that affects a combat object over time and can have an active or passive effect on targets
/// </summary>
public class Buff
{

    /// <summary>
    /// Ability definition; its Name goes to CombatMgr.TakeBuff and is used to look up the
    /// initiator's current level when the proc payload fires.
    /// </summary>
    private AbilityData m_abilityData;

    /// <summary>
    /// Behavior definition read throughout: trigger types and params, trigger action, duration,
    /// buff stat, payload action, proc payload and FX name.
    /// </summary>
    private AbilityDataBehavior m_behaviorData;

    /// <summary>
    /// Taken from the live payload in the constructor, or a default-constructed pack when none is
    /// found; only its buff color is read.
    /// </summary>
    private AbilityDataPayloadFXPack m_payloadFxPack;

    /// <summary>
    /// Looked up by FX name; supplies the FX to play and the indicator icon name.
    /// </summary>
    private AbilityDataBehaviorFXPack.BuffData m_buffFxData;

    /// <summary>
    /// Passed on to AbilityPayload.CreateForCommander when the proc payload is fired directly.
    /// </summary>
    private int sequenceNumber; // the sequence that created this buff

    private ICombatObject initiator;
    /// <summary>
    /// Object the buff sits on; its death event is subscribed in the constructor and unsubscribed
    /// only in OnDisable.
    /// </summary>
    private ICombatObject m_target;

    /// <summary>
    /// Once set, Update, DetermineBuffState, AttachBuff and OnActivate all return early.
    /// </summary>
    private bool m_targetDead; // whether the target died while this buff was applied

    private BuffTrigger m_buffTrigger; // trigger that decides when the buff becomes active or is removed
    /// <summary>
    /// FX spawned by ShowFX; stays null when FX is suppressed or has no name, and is nulled again
    /// in HideFX.
    /// </summary>
    private IFXInstance m_fxInstance;

    /// <summary>
    /// Created even when ProcTrigger is None or Invalid, so HasProcTrigger checks the type as well
    /// as null.
    /// </summary>
    private BuffTrigger m_procTrigger;

    #region states

    /// <summary>
    /// Set by EnableProcPayload for payloads that are not direct fire, read by GetProcPayload,
    /// cleared by DisableProcPayload.
    /// </summary>
    private bool m_procTriggered; // flag when the proc gets triggered

    /// <summary>
    /// Advances only while Active and only when the behavior's duration is not -1.
    /// </summary>
    private float m_elapsed; // duration elapsed

    /// <summary>
    /// Base duration at the ability level plus the initiator's ASM_BuffDuration stat mods, e.g. a
    /// base of 5 with mods totalling 2 gives 7.
    /// </summary>
    private float m_duration; // duration lifetime
    #endregion

    #region mods

    /// <summary>
    /// Drawn from BuffManager per initiator; used as the key in BuffManager and CombatMgr calls and
    /// as the indicator icon id.
    /// </summary>
    private int m_id; // id
    private int m_payloadId;
    private int m_abilityLevel;
    /// <summary>
    /// Set in OnDisable, or in Execute for a non-buff behavior; Update returns early once true.
    /// </summary>
    private bool m_done; // pending destruction
    /// <summary>
    /// Set in AttachBuff and cleared only in OnDisable, not in DetachBuff.
    /// </summary>
    private bool m_active; // buff is active
    /// <summary>
    /// Set by BuffManager before Execute; ShowFX then skips the FX but still applies the buff
    /// color.
    /// </summary>
    private bool m_supressFX; // suppress FX

    #endregion
    /// <summary>
    /// Constructor
    /// </summary>
    public Buff(int sequenceNumber, int abilityLevel, AbilityData
        abilityData, AbilityDataBehavior behaviorData, int
        payloadId, ICombatObject initiator, ICombatObject target)
    {

        // The id comes from the initiator's own id set in BuffIdMgr.
        Id = BuffManager.Instance.GetId(initiator);
        PayloadId = payloadId;

        // Trigger that gates attach and detach; it is always created as not retriggerable.
        m_buffTrigger = BuffTrigger.CreateTrigger(behaviorData.BuffTrigger,
            behaviorData, initiator, target, payloadId,
            behaviorData.BuffTriggerParam,
            false);

        Done = false;
        Active = false;
        SupressFX = false;

        // Honours ProcRetriggerable, so it can fire again after a Reset only when that flag is
        // set.
        m_procTrigger = BuffTrigger.CreateTrigger(behaviorData.ProcTrigger,
            behaviorData, initiator, target,
            payloadId, behaviorData.ProcTriggerParam,
            behaviorData.ProcRetriggerable);

        m_abilityData = abilityData;
        m_behaviorData = behaviorData; // behavior data for effects to apply to targets
        m_buffFxData = AbilityDataBehaviorFXPack.GetBuffFxData(behaviorData.BuffFxName);

        AbilityLevel = abilityLevel;

        this.sequenceNumber = sequenceNumber;
        // A missing payload falls back to a default pack, so the color methods can read
        // m_payloadFxPack without a null check.
        IAbilityPayloadQuery query = AbilityManager.Instance.GetPayload(PayloadId);

        if (query != null)
        {
            m_payloadFxPack = query.IPQ_Data.FXPack;
        }
        else
        {
            m_payloadFxPack = new AbilityDataPayloadFXPack();
        }

        this.initiator = initiator;

        m_target = target;
        m_targetDead = false;

        // Stat mods are read from the initiator, not from the target.
        m_duration = m_behaviorData.GetBuffDuration(abilityLevel) + m_behaviorData.StatMods.GetTotalModValue(AbilityStatModType.ASM_BuffDuration, this.initiator.ICO_Stats);

        m_target.ICO_OnDeath += OnTargetDeath;

        // A proc trigger that cannot be polled is never resolved from Update, so pairing it with a
        // direct-fire payload is reported through LogError.
        if (HasProcTrigger())
        {
            if (!m_procTrigger.CanBePolled)
            {
                if (m_behaviorData.PayloadAction == AbilityPayloadAction.ABPA_DirectFire)
                {
                    UnityEngine.Debug.LogError(m_behaviorData.Name + j.StringTable.Get(29357));
                }
            }
        }
    }

    /// <summary>
    /// Buff's unique identifier
    /// </summary>
    public int Id { get { return m_id; } private set { m_id = value; } }

    /// <summary>
    /// The AbilityPayload or payload ID that created this buff
    /// </summary>
    public int PayloadId { get { return m_payloadId; } private set { m_payloadId = value; } }

    public int TargetId { get { return m_target.ICO_Id; } }
    public int AbilityLevel { get { return m_abilityLevel; } private set { m_abilityLevel = value; } }
    public bool Done { get { return m_done; } private set { m_done = value; } }
    public bool Active { get { return m_active; } private set { m_active = value; } }
    public bool SupressFX { get { return m_supressFX; } set { m_supressFX = value; } }

    public AbilityBuffStat BuffStatType
    {
        get { return m_behaviorData.BuffStat; }
    }

    #region Execute

    /// <summary>
    /// Called by BuffManager.RegisterBuff, so the trigger state is evaluated at once rather than on
    /// the first Update; a non-buff behavior is logged and marked Done.
    /// </summary>
    public void Execute()
    {
        if (m_behaviorData.IsBuffType)
        {
            DetermineBuffState();
        }
        else
        {
            UnityEngine.Debug.LogError(j.StringTable.Get(28284));
            Done = true;
        }
    }
    #endregion

    #region Update

    public void Update()
    {
        if (m_targetDead)
            return;

        if (Done)
            return;

        // The trigger updates before DetermineBuffState so the check sees this tick's state, e.g.
        // BuffTriggerOnExitTargetRadius sets its exit flag in Update.
        m_buffTrigger.Update();
        DetermineBuffState();

        if (Active)
        {
            if (HasProcTrigger() && m_procTrigger.CanBePolled)
                ResolveProc();

            // A duration of -1 marks an unlimited buff, which leaves only through its trigger or
            // the target's death.
            if (m_behaviorData.GetBuffDuration(0) != -1)
            {
                // e.g. with m_duration 7 and steps of 0.5, the elapsed time reaches 7 and detach
                // is requested on the 14th active tick.
                m_elapsed += CombatTimebase.Instance.DeltaTime;
                if (m_elapsed >= m_duration)
                {
                    // here's where we remove this buff
                    DetachBuff();
                }
            }
        }
    }

    /// <summary>
    /// Figure out whether this buff should be active or inactive based on its triggers
    /// </summary>
    private void DetermineBuffState()
    {
        // A dead target's buff is left alone; OnTargetDeath has already asked for removal.
        if (m_targetDead)
            return;

        // first behavior flow; no trigger, remove the buff
        if (m_behaviorData.BuffTrigger == AbilityBuffTriggerType.ABTT_Invalid)
        {
            // DetachBuff does nothing unless Active, so a buff that was never attached just stays
            // inactive here.
            DetachBuff();
        }
        // second behavior flow; activate as soon as the target is acquired
        else if (m_behaviorData.BuffTrigger == AbilityBuffTriggerType.ABTT_None)
        {
            // if this is not active, then we should set it to active
            if (!Active)
                AttachBuff();
        }
        // third behavior flow; activate once the trigger fires
        else if (m_behaviorData.BuffTriggerAction == AbilityBuffTriggerAction.ABTA_Enable)
        {
            // if this is not active, see if we met the condition to turn this buff on
            if (!Active)
            {
                // Once attached under Enable, the trigger is not consulted again; only duration or
                // target death end the buff.
                if (m_buffTrigger.TriggerActive())
                    AttachBuff();
            }
        }
        // fourth behavior flow; stay active until the trigger fires, then remove
        else if (m_behaviorData.BuffTriggerAction == AbilityBuffTriggerAction.ABTA_Disable)
        {
            // if this is active, see if we met the condition to turn it off
            if (Active)
            {
                // Under Disable, the first true reading while Active requests removal.
                if (m_buffTrigger.TriggerActive())
                {
                    // here's where we remove this buff
                    DetachBuff();
                    return;
                }
            }

            // if this is not active, see if met the condition to turn it on

            if (!Active)
            {
                // Attaches only while the trigger reads false, so a condition that is already met
                // at start keeps the buff off until it clears.
                if (!m_buffTrigger.TriggerActive())
                    AttachBuff();
            }
        }
    }
    #endregion

    #region Trigger

    /// <summary>
    /// When the proc trigger fires, CombatMgr is told to enable the proc payload for this buff, and
    /// the trigger is disabled so it reads false until ResetProcTrigger re-enables it.
    /// </summary>
    private void ResolveProc()
    {
        if (HasProcTrigger() && m_procTrigger.TriggerActive())
        {
            CombatMgr.Instance.EnableProcPayload(initiator.ICO_Id, Id);
            m_procTrigger.Disable();
        }
    }

    /// <summary>
    /// Reset marks the trigger as reset, so a non-retriggerable one never fires again; Enable
    /// undoes the Disable from ResolveProc.
    /// </summary>
    private void ResetProcTrigger()
    {
        if (HasProcTrigger())
        {
            m_procTrigger.Reset();
            m_procTrigger.Enable();
        }
    }

    /// <summary>
    /// Only rearms, with no reset mark and no re-enable; for BuffTriggerPercentChance this clears
    /// the roll so the next check rolls again.
    /// </summary>
    private void DisableProcTrigger()
    {
        if (HasProcTrigger())
            m_procTrigger.Rearm();
    }
    #endregion

    #region Proc

    /// <summary>
    /// CreateTrigger returns a stub for None, so the type check, not the null check, is what
    /// excludes it.
    /// </summary>
    private bool HasProcTrigger()
    {
        AbilityBuffTriggerType e = m_behaviorData.ProcTrigger;

        if (m_procTrigger == null)
            return false;

        if (e == AbilityBuffTriggerType.ABTT_Invalid || e == AbilityBuffTriggerType.ABTT_None)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Direct-fire payloads fire at once and the trigger is reset for the next proc; other actions
    /// only mark the proc pending for GetProcPayload.
    /// </summary>
    public void EnableProcPayload()
    {
        if (m_behaviorData.PayloadAction == AbilityPayloadAction.ABPA_DirectFire)
        {
            FireProcPayload();
            ResetProcTrigger();
        }
        else
        {
            m_procTriggered = true;
        }
    }

    /// <summary>
    /// Drops any pending proc and resets and re-enables the trigger.
    /// </summary>
    public void DisableProcPayload()
    {
        m_procTriggered = false;
        ResetProcTrigger();
    }

    /// <summary>
    /// Polls the proc first, then returns ProcPayload only if a proc is pending and the action
    /// matches type, telling CombatMgr to disable it for this buff; otherwise it rearms the proc
    /// trigger and returns null.
    /// </summary>
    public AbilityDataPayload GetProcPayload(AbilityPayloadAction type)
    {
        AbilityDataPayload dp = null;

        ResolveProc();

        if (m_procTriggered && m_behaviorData.PayloadAction == type)
        {
            dp = m_behaviorData.ProcPayload;
            CombatMgr.Instance.DisableProcPayload(initiator.ICO_Id, Id);
        }
        else
        {
            DisableProcTrigger();
        }

        return dp;
    }

    /// <summary>
    /// Uses the initiator's current level of this ability, not AbilityLevel, and aims the payload
    /// at this buff's target before registering and activating it.
    /// </summary>
    protected void FireProcPayload()
    {
        AbilityDataPayload dp = m_behaviorData.ProcPayload;

        int _level = initiator.ICO_GetAbilityLevel(m_abilityData.Name);
        AbilityPayload pr = AbilityPayload.CreateForCommander(sequenceNumber, null, _level, m_abilityData, dp, initiator, initiator.ICO_Commander, m_target, null, true);

        AbilityManager.Instance.RegisterPayload(pr);
        AbilityManager.Instance.ActivatePayload(pr.GetId());
    }

    #endregion

    #region Buff

    /// <summary>
    /// Attaches this buff to the army
    /// </summary>
    private void AttachBuff()
    {
        // Keeps TakeBuff from being sent twice for one buff.
        if (Active)
            return;

        if (!m_targetDead)
        {
            Active = true;
            // Only state and the CombatMgr notice change here; FX, color and icon are shown later
            // in OnActivate.
            CombatMgr.Instance.TakeBuff(m_target.ICO_Id, Id, initiator.ICO_Id, m_abilityData.Name, m_behaviorData.Name);
        }
    }

    /// <summary>
    /// Shows FX, color and icon unless the target has already died.
    /// </summary>
    public void OnActivate()
    {
        if (m_targetDead)
            return;

        ShowFX();
        ShowBuffIcon();
    }
    /// <summary>
    /// Removes this buff from the Army
    /// </summary>
    private void DetachBuff()
    {
        // Only sends RemoveBuff; Done and Active change later in OnDisable, and until then Update
        // keeps running.
        if (!Active)
            return;

        CombatMgr.Instance.RemoveBuff(m_target.ICO_Id, Id);

        // set to false in callback
    }
    #endregion

    #region Callbacks
    /// <summary>
    /// Final teardown: hides visuals, marks the buff Done and inactive, lets both triggers drop
    /// their event subscriptions and leaves the target's death event.
    /// </summary>
    public void OnDisable()
    {
        HideFX();
        HideBuffIcon();

        Done = true;
        Active = false;

        m_buffTrigger.OnComplete();
        m_procTrigger.OnComplete();

        m_target.ICO_OnDeath -= OnTargetDeath;
    }

    #endregion

    #region View

    private void ShowFX()
    {
        if (!SupressFX)
        {
            string fxname = m_buffFxData.BuffFxName;

            if (!string.IsNullOrEmpty(fxname))
            {
                // The FX is placed under the target commander's transform and then moved to the
                // commander's layer.
                m_fxInstance = FXMgr.PlayFX(fxname, m_target.ICO_Commander_Transform, Vector3.zero, default(Quaternion));

                if (m_fxInstance != null)
                {
                    NGUITools.SetLayer(m_fxInstance.GameObject, m_target.ICO_Commander.IASQ_GameObject.layer);
                }
                else
                {
                    UnityEngine.Debug.LogWarning(string.Format(j.StringTable.Get(28399), fxname));
                }
            }
        }

        // The color is applied even when FX is suppressed.
        ApplyBuffColor();
    }

    private void HideFX()
    {
        // An FX with an FXAnimCtrl ends through EndFX; otherwise, or when its GameObject is gone,
        // it is stopped through FXMgr.
        if (m_fxInstance != null)
        {
            if (m_fxInstance.GameObject != null)
            {
                FXAnimCtrl fx = m_fxInstance.GameObject.GetComponent<FXAnimCtrl>();
                if (fx != null)
                {
                    fx.EndFX();
                }
                else
                {
                    FXMgr.StopFX(m_fxInstance);
                }
            }
            else
            {
                FXMgr.StopFX(m_fxInstance);
            }

            m_fxInstance = null;
        }

        RevertBuffColor();
    }

    private void ShowBuffIcon()
    {
        string ico = m_buffFxData.BuffIndicatorIcon;

        // No icon name means no indicator is added, while HideBuffIcon still removes by Id.
        if (!string.IsNullOrEmpty(ico))
        {
            UICombatBuffInfo buffinfo = new UICombatBuffInfo();

            buffinfo.id = Id;
            buffinfo.icon = ico;
            buffinfo.isDebuff = m_behaviorData.Type == AbilityPayloadBehaviorType.APBT_DeBuff;

            // The icon gets the full duration, not the time left.
            buffinfo.time = m_duration;

            m_target.ICO_AddBuffIndicatorIcon(buffinfo);
        }
    }

    private void HideBuffIcon()
    {
        m_target.ICO_RemoveBuffIndicatorIcon(Id);
    }

    private void ApplyBuffColor()
    {
        // Packs without a buff color leave the target's color untouched.
        if (!m_payloadFxPack.HasBuffColor)
            return;

        SetColor(m_target.ICO_Transform, m_payloadFxPack.BuffColor);
    }

    private void RevertBuffColor()
    {
        if (!m_payloadFxPack.HasBuffColor)
            return;

        SetColor(m_target.ICO_Transform, AbilityDataFXPack.DEFAULT_COLOR);
    }

    /// <summary>
    /// This buff is passed as the key to both Modify and Revert, and DEFAULT_COLOR selects Revert
    /// instead of Modify.
    /// </summary>
    private void SetColor(Transform target, Color color)
    {
        if (color == AbilityDataFXPack.DEFAULT_COLOR)
        {
            ColorModifier.Revert(target.gameObject, this);
        }
        else
        {
            ColorModifier.Modify(target.gameObject, color, this, true, null);
        }
    }
    #endregion
    #region Callbacks
    /// <summary>
    /// Marks the target dead first so later state checks and OnActivate stop; DetachBuff then asks
    /// for removal only if the buff was attached.
    /// </summary>
    public void OnTargetDeath(ICombatObject publisher)
    {
        m_targetDead = true;
        DetachBuff();
    }
    #endregion

    /// <summary>
    /// Physical and magic power share one label, as do physical and magic defense; any other stat
    /// gives an empty string.
    /// </summary>
    public static string LocalizeBuffStatForHud(AbilityBuffStat stat)
    {
        
        switch (stat)
        {
            case AbilityBuffStat.ABU_Stun:
                return UIUtility.GetLocal(j.StringTable.Get(28655), false);

            case AbilityBuffStat.ABU_Speed:
                return UIUtility.GetLocal(j.StringTable.Get(28905), false);
            case AbilityBuffStat.ABU_BasicAttackCycleTime:
                return UIUtility.GetLocal(j.StringTable.Get(28962), false);

            case AbilityBuffStat.ABU_DamageShield:
                return UIUtility.GetLocal(j.StringTable.Get(29023), false);

            case AbilityBuffStat.ABU_PhysPwr:
            case AbilityBuffStat.ABU_MagPwr:
                return UIUtility.GetLocal(j.StringTable.Get(29070), false);

            case AbilityBuffStat.ABU_PhysDef:
            case AbilityBuffStat.ABU_MagDef:
                    return UIUtility.GetLocal(j.StringTable.Get(29137), false);
            case AbilityBuffStat.ABU_BasicAttackDamage:
                return UIUtility.GetLocal(j.StringTable.Get(29196), false);

            default:
                return string.Empty;
        }
    }
}
