using UnityEngine;

/// <summary>
/// Hits the primary target and every other possible target within the target radius of it.
/// </summary>
public class AbilityPayloadTargeterSplash : AbilityPayloadTargeter
{
    public AbilityPayloadTargeterSplash(PayloadInfo info, Transform worldTarget) : base(info, worldTarget) { }

    public override void InternalGetTargets()
    {
        ICombatObject center = m_info.PrimaryTarget;
        if (center == null || !center.ICO_IsAlive)
        {
            return;
        }
        m_currentTargets.Add(center);
        foreach (Army army in GetPotentialTargets())
        {
            if (army == null || !army.IsAlive || army.ICO_Id == center.ICO_Id)
            {
                continue;
            }
            if ((army.Position - center.ICO_Position).magnitude <= TargetRadius)
            {
                m_currentTargets.Add(army);
            }
        }
    }
}
