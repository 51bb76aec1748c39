using UnityEngine;

/// <summary>
/// Hits every living army of the target side in the band in front of the caster: ahead along its
/// attack direction, no farther than the target length, and no wider than the target radius to
/// either side.
/// </summary>
public class AbilityPayloadTargeterWave : AbilityPayloadTargeter
{
    private readonly float m_length;

    public AbilityPayloadTargeterWave(PayloadInfo info, Transform worldTarget) : base(info, worldTarget)
    {
        m_length = info.PayloadData.GetTargetLength(info.AbilityLevel);
    }

    public override void InternalGetTargets()
    {
        Vector3 origin = m_info.Owner.ICO_Position;
        Vector3 forward = GetAttackDirection();
        forward.y = 0f;
        forward.Normalize();
        foreach (Army army in GetPotentialTargets())
        {
            if (army == null || !army.IsAlive)
            {
                continue;
            }
            Vector3 offset = army.Position - origin;
            offset.y = 0f;
            float along = Vector3.Dot(offset, forward);
            float across = (offset - forward * along).magnitude;
            if (along >= 0f && along <= m_length && across <= TargetRadius)
            {
                m_currentTargets.Add(army);
            }
        }
    }
}
