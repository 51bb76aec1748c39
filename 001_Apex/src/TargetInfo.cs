/*
 * Holds one pairing of an owner ArmyAI with a numbered slot on a target ArmyAI, plus pair types
 * and a pursuit flag. IsValid gates both members. DrawPath draws a gizmo line from the owner to
 * the slot position looked up through TargetMgr. DoesLineCrossPath tests that same owner-to-slot
 * segment against another segment on the ground plane.
 */
using net.velmevel.proto;
using UnityEngine;

public class TargetInfo
{
    ArmyAI m_owner;
    Color m_color;
    ArmyAI m_target;
    int m_slotNum;
    CombatPairType m_targetType;
    CombatPairType m_bonusType;
    bool m_pursuing = true;

    public TargetInfo()
    {
        // Each channel lies between 0.3 and 1.0, so no debug line colour is darker than 0.3 in any
        // channel.
        m_color = new Color(UnityEngine.Random.Range(0.3F, 1.0F), UnityEngine.Random.Range(0.3F, 1.0F), UnityEngine.Random.Range(0.3F, 1.0F));
        Pursuing = true;
    }

    public ArmyAI Owner { get { return m_owner; } set { m_owner = value; }}
    public ArmyAI Target { get { return m_target; } set { m_target = value; }}
    public int SlotNum { get { return m_slotNum; } set { m_slotNum = value; } }
    public CombatPairType TargetType { get { return m_targetType; } set { m_targetType = value; } }
    public CombatPairType BonusType { get { return m_bonusType; } set { m_bonusType = value; } }
    public bool Pursuing { get { return m_pursuing; } set { m_pursuing = value; } }
    /// <summary>
    /// A pairing is usable only with both armies set and a target type other than COMBAT_PAIR_NONE.
    /// </summary>
    public bool IsValid { get { return (Owner != null && Target != null) && TargetType != CombatPairType.COMBAT_PAIR_NONE; } }
    public void DrawPath()
    {
        // The colour is set even when nothing is drawn.
        Gizmos.color = m_color;

        if (IsValid)
        {
            Vector3 target = TargetMgr.Instance.GetSlotPosition(Target, SlotNum);
            Gizmos.DrawLine(Owner.Position, target);
        }
    }

    public bool DoesLineCrossPath(Vector3 otherStartPoint, Vector3 otherEndPoint)
    {
        // An invalid pairing has no path, so it never crosses anything.
        if (!IsValid)
        {
            return false;
        }

        Vector3 possessPoint = Owner.Position;
        // Heights are zeroed on all four points, so the crossing test ignores elevation. Two
        // segments that overlap only when viewed from above count as crossing.
        possessPoint.y = 0;
        Vector3 targetPoint = TargetMgr.Instance.GetSlotPosition(Target, SlotNum);
        targetPoint.y = 0;

        Vector3 otherPoint = otherStartPoint;
        otherPoint.y = 0;

        Vector3 otherEnd = otherEndPoint;
        otherEnd.y = 0;

        return Math3d.AreLineSegmentsCrossing(possessPoint, targetPoint, otherPoint, otherEnd);

    }
}
