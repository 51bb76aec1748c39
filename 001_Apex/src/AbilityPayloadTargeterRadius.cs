/*
 * Centres a radius payload on one army, chosen by the payload's RadiusTargetPoint: the primary
 * target for ATP_Enemy and the owner for ATP_Self. Every failed or unlisted case falls back to the
 * owner. The attack direction is always the owner's facing. For commanders, FireFX attaches the
 * target effect to the chosen army's commander.
 */
using net.velmevel.proto;
using UnityEngine;

public class AbilityPayloadTargeterRadius : AbilityPayloadTargeter
{
    public AbilityPayloadTargeterRadius(PayloadInfo info, Transform worldTarget) : base(info, worldTarget) { }

    public override void Update() { }

    public override Vector3 GetAttackDirection()
    {
        return m_info.Owner.ICO_Commander_Transform.forward;
    }

    /// <summary>
    /// Recomputed on every call; the base GetCurrentTargetLocation calls this method, so it follows
    /// the same choice.
    /// </summary>
    public override Transform GetInitialTargetLocation()
    {
        return GetTarget().ICO_Commander_Transform;
    }

    private ICombatObject GetTarget()
    {
        ICombatObject target = null;
        // ATP_Enemy without a primary target, and any value not listed here, reach the logged
        // fallback to the owner.
        if (m_info.PayloadData.RadiusTargetPoint == AbilityTargetPoint.ATP_Enemy)
        {
            if (m_info.PrimaryTarget != null)
                target = m_info.PrimaryTarget;
        }
        else if (m_info.PayloadData.RadiusTargetPoint == AbilityTargetPoint.ATP_Self)
        {
            target = m_info.Owner;
        }
        else if (m_info.PayloadData.RadiusTargetPoint == AbilityTargetPoint.ATP_Invalid)
        {
            Debug.LogError("Target Point is Undefined, this is probably a typo in the json");
            target = m_info.Owner;
        }

        if (target == null)
        {
            Debug.LogError("Error in GetInitialTargetLocation, unable to set target location, settting to owner.");
            target = m_info.Owner;
        }

        return target;
    }

    public override void FireFX()
    {
        if (m_info.Soldier.IASQ_IsCommander)
        {
            if (!string.IsNullOrEmpty(m_info.PayloadData.FXPack.TargetFX))
            {
                // The effect is attached to the same army that GetInitialTargetLocation returns.
                var target = GetTarget();
                m_fx = FXMgr.PlayFX(m_info.PayloadData.FXPack.TargetFX, target.ICO_Commander_Transform, new Vector3(0, 0, 0), new Quaternion());
                if (m_fx != null)
                    NGUITools.SetLayer(m_fx.GameObject, m_info.Soldier.IASQ_GameObject.layer);
            }
        }

    }
}
