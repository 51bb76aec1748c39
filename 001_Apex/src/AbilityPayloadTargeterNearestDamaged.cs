/*
 * Reuses the nearest-army search and changes only FilterFunction. It returns true for the owner on
 * Friend payloads and for any army whose current HP is at least its max HP. All other behaviour is
 * inherited from AbilityPayloadTargeterNearest.
 */
using net.velmevel.proto;
using UnityEngine;

public class AbilityPayloadTargeterNearestDamaged : AbilityPayloadTargeterNearest
{
    public delegate bool ExclusionFunction(ICombatObject obj);
    private Transform m_initialTargetLoc;

    public AbilityPayloadTargeterNearestDamaged(PayloadInfo info, Transform worldTarget)
        : base(info, worldTarget)
    {
    }

    public override bool FilterFunction(ICombatObject obj)
    {
        bool isOwner = false;
        bool undamaged = false;
        if (AbilityTargetType.ATT_Friend == m_info.PayloadData.TargetType)
        {
            if (obj.ICO_Id == m_info.Owner.ICO_Id)
            {
                isOwner = true;
            }
        }

        // The check uses at least, not equal. For example, 100 of 100 HP returns true and 99 of
        // 100 returns false, and HP above the maximum also counts as undamaged.
        if (obj.ICO_Stats.CurrentHp >= obj.ICO_Stats.MaxHp)
        {
            undamaged = true;
        }

        if (isOwner || undamaged)
            return true;

        return false;
    }
}
