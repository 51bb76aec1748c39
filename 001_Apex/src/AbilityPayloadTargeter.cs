/*
 * Base targeter that later subclasses specialise. It holds the payload info and a cached list of
 * targets, filled on demand by InternalGetTargets, which does nothing here. It also provides the
 * default target location, the attack direction and effect cleanup. m_done starts true, so a
 * targeter that never clears it counts as finished at once. Subclasses override Update,
 * InternalGetTargets, FireFX and the location methods to supply their own behaviour.
 */
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;

//Generalized targeter for all different targeting types
public class AbilityPayloadTargeter
{
    protected PayloadInfo m_info;
    protected Transform m_worldTarget;
    protected IFXInstance m_fx;
    private float m_targetRadius;

    protected bool m_done = true;
    protected List<ICombatObject> m_currentTargets = new List<ICombatObject>();

    public AbilityPayloadTargeter(PayloadInfo info, Transform worldTarget)
    {
        m_info = info;
        m_worldTarget = worldTarget;
        // The radius is read once, at the ability level current when the targeter is built.
        TargetRadius = m_info.PayloadData.GetTargetRadius(m_info.AbilityLevel);
    }

    public float TargetRadius
    {
        get { return m_targetRadius; }
        private set { m_targetRadius = value; }
    }

    public virtual void Update() { }

    public virtual Vector3 GetAttackDirection()
    {
        // Points from the initiator's commander to the current target location and is normalised
        // to unit length. Without a primary target, the owner's facing is used instead.
        if (m_info.PrimaryTarget != null)
        {
            return (GetCurrentTargetLocation().position - m_info.Initiator.ICO_Commander_Transform.position).normalized;
        }
        else
        {
            return m_info.Owner.ICO_Commander_Transform.forward;
        }
    }

    public virtual IList<ICombatObject> GetPreCalculatedTargets()
    {
        return GetTargets();
    }

    public IList<ICombatObject> GetTargets()
    {
        // An empty list triggers a new lookup, so a search that found nothing runs again on every
        // call; ClearTargets forces the same.
        if (m_currentTargets.Count == 0)
        {
            InternalGetTargets();
        }
        return m_currentTargets;
    }

    public virtual void InternalGetTargets() { }

    public void ClearTargets()
    {
        m_currentTargets.Clear();
    }

    public bool IsDone()
    {
        return m_done;
    }

    public virtual Transform GetInitialTargetLocation()
    {
        Transform loc = null;
        // Enemy payloads use the primary target's commander. Friend and Self payloads use the
        // owner. Any other type, or an enemy payload with no primary target, falls through to the
        // logged fallback on the owner.
        if (TargetPointIsEnemy())
        {
            if (m_info.PrimaryTarget != null)
            {
                loc = m_info.PrimaryTarget.ICO_Commander_Transform;
            }
        }
        else if (TargetPointIsFriend())
        {
            loc = m_info.Owner.ICO_Commander_Transform;
        }

        if (loc == null)
        {
            Debug.LogError("Error in GetInitialTargetLocation, unable to set target location, settting to owner.");
            loc = m_info.Owner.ICO_Commander_Transform;
        }

        return loc;
    }

    protected bool TargetPointIsEnemy()
    {
        if (m_info.PayloadData.TargetType == AbilityTargetType.ATT_Enemy)
            return true;
        else
            return false;
    }

    protected bool TargetPointIsFriend()
    {
        if (m_info.PayloadData.TargetType == AbilityTargetType.ATT_Friend ||
            m_info.PayloadData.TargetType == AbilityTargetType.ATT_Self)
            return true;
        else
            return false;
    }

    public virtual Transform GetCurrentTargetLocation()
    {
        return GetInitialTargetLocation();
    }

    public virtual void FireFX() { }

    /// <summary>
    /// Lets an FXAnimCtrl end the effect through EndFX when there is one, otherwise stops it at
    /// once. m_fx is cleared so a second call does nothing.
    /// </summary>
    public virtual void OnComplete()
    {
        if (m_fx != null)
        {
            var anim = m_fx.GameObject.GetComponent<FXAnimCtrl>();
            if (anim != null)
                anim.EndFX();
            else
                FXMgr.StopFX(m_fx);
            m_fx = null;
        }
    }

    // For deployment, klutz type, etc, we need to be able to determine which enemies, etc are likely targets
    protected IList<Army> GetPotentialTargets()
    {
        // Enemy and Friend types come from CombatMgr by team, and Self wraps the owner's own army.
        // Everyone takes all armies, and any other type gives an empty list.
        IList<Army> targets;
        if (m_info.PayloadData.TargetType == AbilityTargetType.ATT_Enemy)
            targets = CombatMgr.Instance.GetAllEnemies(m_info.Owner.ICO_Team);
        else if (m_info.PayloadData.TargetType == AbilityTargetType.ATT_Friend)
            targets = CombatMgr.Instance.GetAllFriends(m_info.Owner.ICO_Team);
        else if (m_info.PayloadData.TargetType == AbilityTargetType.ATT_Self)
        {
            targets = new List<Army>();
            targets.Add(CombatObjMgr.Instance.GetArmy(m_info.Owner.ICO_Id));
        }
        else if (m_info.PayloadData.TargetType == AbilityTargetType.ATT_Everyone)
        {
            targets = CombatObjMgr.Instance.GetAllArmies();
        }
        else
        {
            targets = new List<Army>();
        }

        return targets;
    }
}
