using UnityEngine;

/// <summary>
/// Hits the primary target alone, or the caster itself for a self payload.
/// </summary>
public class AbilityPayloadTargeterSingle : AbilityPayloadTargeter
{
    public AbilityPayloadTargeterSingle(PayloadInfo info, Transform worldTarget) : base(info, worldTarget) { }

    public override void InternalGetTargets()
    {
        ICombatObject target = TargetPointIsEnemy() ? m_info.PrimaryTarget : m_info.Owner;
        if (m_info.PayloadData.TargetType == net.velmevel.proto.AbilityTargetType.ATT_Friend && m_info.PrimaryTarget != null)
        {
            target = m_info.PrimaryTarget;
        }
        if (target != null && target.ICO_IsAlive)
        {
            m_currentTargets.Add(target);
        }
    }
}
