using UnityEngine;

/// <summary>
/// Hits every living army of the target side at once.
/// </summary>
public class AbilityPayloadTargeterTeam : AbilityPayloadTargeter
{
    public AbilityPayloadTargeterTeam(PayloadInfo info, Transform worldTarget) : base(info, worldTarget) { }

    public override void InternalGetTargets()
    {
        foreach (Army army in GetPotentialTargets())
        {
            if (army != null && army.IsAlive)
            {
                m_currentTargets.Add(army);
            }
        }
    }
}
