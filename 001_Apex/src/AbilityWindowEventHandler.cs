/*
 * Plays an ability's effects on a preview character in response to its animation events, and
 * reports through Done when they have finished. AbilityWindow passes the data with SetAbilityData
 * and calls Activate when firing. ACT_CastEvent plays the cast FX, and ACT_ExecuteEvent plays each
 * payload's execute, projectile, hit and target-line FX. Every spawned FX that has an FXAnimCtrl
 * is tracked in m_activeAnims. Update sets Done once those, the projectile and the line have
 * ended. The time speedup requested in Activate is released at execute or on disable.
 */
using UnityEngine;
using net.velmevel.proto;
using System.Collections.Generic;

public class AbilityWindowEventHandler : MonoBehaviour, IDisableObfuscation
{
    /// <summary>
    /// These attach points are looked up by name in Awake and may be null when the rig lacks them.
    /// The exception is m_coreCastObj, which falls back to the character root.
    /// </summary>
    GameObject m_launchObj;
    GameObject m_targetObj;

    GameObject m_coreCastObj;
    GameObject m_castObj1;
    GameObject m_castObj2;
    GameObject m_presentationFocusObj;

    /// <summary>
    /// Only one projectile exists at a time. FireProjectile refuses a second until ProjectileHit or
    /// Deactivate clears it.
    /// </summary>
    IFXInstance m_projectile = null;
    AbilityWindowLineFX m_line = null;

    /// <summary>
    /// When this is null, the cast and execute events end the playback at once.
    /// </summary>
    AbilityData m_abilityData;

    // used for default ability hit FX and line targeting
    GameObject m_targetPoint = null;
    // the position where SoldierHitFX is played
    Vector3  m_closeTargetPoint = Vector3.zero;

    /// <summary>
    /// Holds the controllers of FX spawned since the last completion. Update treats playback as
    /// unfinished while any of them is not Done.
    /// </summary>
    List<FXAnimCtrl> m_activeAnims = new List<FXAnimCtrl>();

    /// <summary>
    /// This is true only from ACT_ExecuteEvent until Update finds everything finished, and Update
    /// changes Done only while it is true.
    /// </summary>
    public bool m_active = false;
    bool m_lineActive = false;
    bool m_projectileActive = false;
    public bool Done { get; private set; }
    /// <summary>
    /// Records an outstanding time speedup so that OnDisable can finish it if the execute event
    /// never came.
    /// </summary>
    bool m_timeIsFast = false;

    #region Unity Methods

    void Awake()
    {
        m_launchObj = GetAttachPoint("ACH_Projectile", transform);

        m_coreCastObj = GetAttachPoint("ACH_CoreCast", transform);
        // Cast FX need a parent, so the character root is used when the rig has no core cast
        // point.
        if (m_coreCastObj == null)
            m_coreCastObj = gameObject;
        m_castObj1 = GetAttachPoint("ACH_Cast01", transform);
        m_castObj2 = GetAttachPoint("ACH_Cast02", transform);
        m_presentationFocusObj = GetAttachPoint("ACH_Camera", transform);
        m_targetObj = GetAttachPoint("ACH_Target", transform);
    }

	// Use this for initialization
    void Start()
    {
        m_targetPoint = new GameObject("AbilityWindowEventsTargetPoint");
        // Example: a character at the origin facing +Z gets a target at (0,0,50). The y is then
        // set to the launch point's height so that the aim stays level.
        m_targetPoint.transform.position = transform.position + transform.forward*50f;
        m_targetPoint.transform.rotation = transform.rotation;

        // Line projectiles need to always be parallel to the ground.  
        // Tilt projectile targets manually.
        if (m_launchObj != null)
        {
            Vector3 newTarget = m_targetPoint.transform.position;
            newTarget.y = m_launchObj.transform.position.y;
            m_targetPoint.transform.position = newTarget;
        }

        // Hit FX point, 8 units ahead of the character, at the target attach point's height when
        // the rig has one.
        m_closeTargetPoint = transform.position + transform.forward * 8f;
        if (m_targetObj != null)
        {
            m_closeTargetPoint.y = m_targetObj.transform.position.y;
        }

        Done = false;
        m_active = false;
    }

	// Update is called once per frame
    void Update()
    {
        // The line FX is a plain object, not a component, so it is advanced here each frame and
        // dropped once it reports done.
        if(m_line != null)
        {
            m_line.Update();
            if(m_line.IsDone())
            {
                m_line = null;
                m_lineActive = false;
            }
        }

        if (m_active)
        {
            bool allDone = true;
            foreach (FXAnimCtrl ctrl in m_activeAnims)
            {
                // Null entries, such as FX objects destroyed elsewhere, count as finished.
                if (ctrl != null && !ctrl.Done)
                {
                    allDone = false;
                    break;
                }
            }

            if (m_lineActive || m_projectileActive)
                allDone = false;

            // Example: two cast FX are done, a hit FX is still running and there is no projectile,
            // so allDone is false. Once the hit FX ends, the list is cleared and Done becomes
            // true.
            if (allDone)
            {
                m_active = false;
                m_activeAnims.Clear();
            }
            Done = allDone;
        }
    }

    void OnDisable()
    {
        // Ends the speedup if the component is disabled or destroyed between Activate and the
        // execute event.
        if (m_timeIsFast)
        {
            CombatTimebase.Instance.SpeedupFinish();
            m_timeIsFast = false;
        }
    }

    void OnDestroy()
    {
        if (m_targetPoint != null)
            Destroy(m_targetPoint);
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;


        Gizmos.color = Color.red;
        Gizmos.DrawSphere(m_presentationFocusObj.transform.position, 0.2f);
        Gizmos.DrawLine(m_presentationFocusObj.transform.position, m_presentationFocusObj.transform.position + m_presentationFocusObj.transform.forward);

        Gizmos.color = Color.green;

        Gizmos.color = Color.cyan;
        Gizmos.DrawLine(m_presentationFocusObj.transform.position,
            m_presentationFocusObj.transform.position + Vector3.up);
        Gizmos.color = Color.white;
        Gizmos.DrawLine(m_presentationFocusObj.transform.position,
            m_presentationFocusObj.transform.position + Vector3.right);
    }

    #endregion

    #region Public Interface

    /// <summary>
    /// m_active stays false until the execute event, so Update cannot report Done from the empty
    /// list before then. The speedup factor comes from configuration and is 1.0 when unset.
    /// </summary>
    public void Activate()
    {
        Done = false;
        m_active = false;
        m_projectileActive = false;
        m_lineActive = false;
        CombatTimebase.Instance.RequestSpeedup(GameCore.Configuration.GetFloat("AbilitySpeedupFactor", 1.0f));
        m_timeIsFast = true;
        PlayCastSound();
    }

    /// <summary>
    /// Called by AbilityWindow before it destroys this component. It stops every running effect and
    /// clears all flags.
    /// </summary>
    public void Deactivate()
    {
        Done = false;
        m_active = false;

        if (m_projectile != null)
        {
            FXMgr.StopFX(m_projectile);
            m_projectile = null;
            m_projectileActive = false;
        }

        if (m_line != null)
        {
            m_line.Stop();
            m_line = null;
            m_lineActive = false;
        }

        foreach (FXAnimCtrl ctrl in m_activeAnims)
        {
            if (ctrl != null)
                ctrl.Stop();
        }
        m_activeAnims.Clear();
    }

    GameObject GetAttachPoint(string name, Transform trans)
    {
        Transform foundTrans = OUtility.FindChild(trans, name);
        if (foundTrans != null)
        {
            return foundTrans.gameObject;
        }
        return null;
    }

    #endregion
    
    #region Animation Events

    public void DEF_SwipeStartEvent()
    {
    }

    public void DEF_SwipeEndEvent()
    {
    }

    public void DEF_ExecuteEvent()
    {
    }

    public void ACT_SwipeStartEvent()
    {
        Debug.Log("Got ACT_SwipeStartEvent");
    }

    /// <summary>
    /// The hand cast FX plays on each hand point that exists.
    /// </summary>
    public void ACT_CastEvent()
    {
        if (m_abilityData != null)
        {
            if (!string.IsNullOrEmpty(m_abilityData.FXPack.CoreCastFX))
            {
                IFXInstance fx = FXMgr.PlayFX(m_abilityData.FXPack.CoreCastFX, m_coreCastObj.transform);
                ProcessFX(fx);
            }

            if (!string.IsNullOrEmpty(m_abilityData.FXPack.HandCastFX) && m_castObj1 != null)
            {
                IFXInstance fx = FXMgr.PlayFX(m_abilityData.FXPack.HandCastFX, m_castObj1.transform);
                ProcessFX(fx);
            }

            if (!string.IsNullOrEmpty(m_abilityData.FXPack.HandCastFX) && m_castObj2 != null)
            {
                IFXInstance fx = FXMgr.PlayFX(m_abilityData.FXPack.HandCastFX, m_castObj2.transform);
                ProcessFX(fx);
            }
        }
        else
        {
            Done = true;
            m_active = false;
        }
    }

    public void ACT_SwipeEndEvent()
    {
        Debug.Log("Got ACT_SwipeEndEvent");
    }

    public void ACT_ExecuteEvent()
    {
        // The speedup ends at execute, whether or not ability data is set.
        CombatTimebase.Instance.SpeedupFinish();
        m_timeIsFast = false;

        if (m_abilityData != null)
        {

            foreach (AbilityDataPayload payload in m_abilityData.Payloads)
            {
                if (!string.IsNullOrEmpty(payload.FXPack.ExecuteFX) && m_launchObj != null)
                {
                    IFXInstance fx = FXMgr.PlayFX(payload.FXPack.ExecuteFX, m_launchObj.transform);
                    ProcessFX(fx);
                }

                if (!string.IsNullOrEmpty(payload.FXPack.Projectile))
                {
                    // Only projectile and homing deliveries fire. A projectile name on any other
                    // delivery type is ignored.
                    if (payload.Delivery == AbilityPayloadDeliveryType.APD_Projectile
                        || payload.Delivery == AbilityPayloadDeliveryType.APD_HomingProjectile)
                    {
                        FireProjectile(payload);
                    }
                }

                // Hit FX at the close point is only for payloads that neither fly nor use a line.
                if (payload.Delivery != AbilityPayloadDeliveryType.APD_Projectile
                        && payload.Delivery != AbilityPayloadDeliveryType.APD_HomingProjectile
                        && payload.TargetShape != AbilityTargetShape.ATS_Line
                        && !string.IsNullOrEmpty(payload.FXPack.SoldierHitFX))
                {
                    IFXInstance fx = FXMgr.PlayFX(payload.FXPack.SoldierHitFX, m_closeTargetPoint, Quaternion.identity);
                    ProcessFX(fx);
                }

                // Radius lines start from the character. Line shapes start from the launch point,
                // after it has been turned to the character's facing.
                if (payload.TargetShape == AbilityTargetShape.ATS_Radius && !string.IsNullOrEmpty(payload.FXPack.TargetFX))
                {
                    m_line = new AbilityWindowLineFX(payload, transform, gameObject.layer);
                    m_lineActive = true;
                }
                else if (payload.TargetShape == AbilityTargetShape.ATS_Line
                    && !string.IsNullOrEmpty(payload.FXPack.TargetFX) && m_launchObj != null)
                {
                    m_launchObj.transform.rotation = transform.rotation;
                    m_line = new AbilityWindowLineFX(payload, m_launchObj.transform, gameObject.layer);
                    m_lineActive = true;
                }
            }
            PlayExecuteSound();
            // Set after all payloads so that the next Update starts checking for completion.
            m_active = true;
        }
        else
        {
            Done = true;
            m_active = false;
        }
    }

    public void SND_Footstep()
    {
    }

    public void ANM_LocomotionEnter()
    {
    }

    public void ANM_DefaultAbilityExit()
    {
    }

    public void ANM_ActiveAbilityExit()
    {
    }
    #endregion

    /// <summary>
    /// FX without an FXAnimCtrl, on the root or a child, cannot be tracked for completion, so they
    /// are stopped at once.
    /// </summary>
    void ProcessFX(IFXInstance fx)
    {
        if (fx != null)
        {
            NGUITools.SetLayer(fx.GameObject, gameObject.layer);
            FXAnimCtrl instanceCtrl = fx.GameObject.GetComponent<FXAnimCtrl>();
            if (instanceCtrl == null)
            {
                instanceCtrl = fx.GameObject.GetComponentInChildren<FXAnimCtrl>();
            }

            if (instanceCtrl != null)
            {
                m_activeAnims.Add(instanceCtrl);
            }
            else
            {
                Debug.LogWarning("No animCtrl found on " + fx.Config.name + ".  Stopping FX");
                FXMgr.StopFX(fx);
            }
        }
    }

    public void SetAbilityData(AbilityData data)
    {
        m_abilityData = data;
    }

    #region FX Controllers
    
    /// <summary>
    /// Aims from the launch point at the far target point. Ballistic payloads use launch angle and
    /// speed, while homing ones follow the target point's transform. Both call ProjectileHit when
    /// they arrive.
    /// </summary>
    void FireProjectile(AbilityDataPayload payload)
    {
        if (m_projectile != null)
        {
            Debug.LogError("Attempt to create projectile when a projectile already exists.");
            return;
        }

        Vector3 targetPos = m_targetPoint.transform.position;

        if (m_abilityData != null && m_launchObj != null)
        {
            Quaternion attachRotator = Quaternion.LookRotation(targetPos - m_launchObj.transform.position);

            m_projectile = FXMgr.PlayFX(payload.FXPack.Projectile, m_launchObj.transform.position, attachRotator);
            if (m_projectile != null)
            {
                NGUITools.SetLayer(m_projectile.GameObject, gameObject.layer);
                if (payload.Delivery == AbilityPayloadDeliveryType.APD_Projectile)
                {
                    TrajectoryHelper.StartBallisticVariG(m_projectile.GameObject, targetPos,
                        payload.ProjectileLaunchAngle, payload.ProjectileSpeed, ProjectileHit, targetPos, 0);
                }
                else if (payload.Delivery == AbilityPayloadDeliveryType.APD_HomingProjectile)
                {
                    TrajectoryHelperHoming.StartHoming(m_projectile.GameObject, m_targetPoint.transform, payload.ProjectileSpeed, ProjectileHit, targetPos, 0);
                }
                m_projectileActive = true;
            }
        }
    }


    public void ProjectileApproach(Vector3 location, int index)
    {
    }

    public void ProjectileHit(Vector3 location, int index)
    {
        if (m_projectile != null)
        {
            FXMgr.StopFX(m_projectile);
            m_projectile = null;
        }
        // Clearing this lets Update report Done.
        m_projectileActive = false;
    }


    #endregion

    #region Sounds

    public void PlayCastSound()
    {
        if (m_abilityData != null && !string.IsNullOrEmpty(m_abilityData.FXPack.CastSound))
        {
            CityCamera.Instance.UICombatSound.Play(m_abilityData.FXPack.CastSound, false);
        }
    }
    /// <summary>
    /// Called at the end of ACT_ExecuteEvent, and only when ability data is set.
    /// </summary>
    public void PlayExecuteSound()
    {
        if (!string.IsNullOrEmpty(m_abilityData.FXPack.ExecuteSound))
        {
            CityCamera.Instance.UICombatSound.Play(m_abilityData.FXPack.ExecuteSound, false);
        }
    }
    #endregion
}
