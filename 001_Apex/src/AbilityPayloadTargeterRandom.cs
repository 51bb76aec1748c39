using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hits up to the payload's most targets, drawn at random from the living armies of the target
/// side, each at most once.
/// </summary>
public class AbilityPayloadTargeterRandom : AbilityPayloadTargeter
{
    public AbilityPayloadTargeterRandom(PayloadInfo info, Transform worldTarget) : base(info, worldTarget) { }

    public override void InternalGetTargets()
    {
        List<Army> candidates = new List<Army>();
        foreach (Army army in GetPotentialTargets())
        {
            if (army != null && army.IsAlive)
            {
                candidates.Add(army);
            }
        }
        int count = Mathf.Min(m_info.PayloadData.MaxTargets, candidates.Count);
        for (int i = 0; i < count; i++)
        {
            int pick = Random.Range(0, candidates.Count);
            m_currentTargets.Add(candidates[pick]);
            candidates.RemoveAt(pick);
        }
    }
}
