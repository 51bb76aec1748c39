/*
 * Builds a ring of four attack slots, numbered 1 to 4, around one AI. The first slot points along
 * the team's march direction scaled by k_slotDistance, and each next slot is turned 90 degrees
 * about up. Offsets are fixed at construction, while positions follow the AI's current position.
 * Each ring gets a random gizmo color.
 */
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;

public class TargetSlots
{
    public static readonly float k_slotDistance = 7.2f;
    public ArmyAI MyAI { get; private set; }
    public Team MyTeam { get; private set; }
    public Vector3 MyPosition { get { return MyAI.Position; } }
    public List<SlotInfo> MySlots { get; private set; }

    private Color m_slotColor;

    public TargetSlots(ArmyAI inAi)
    {
        MyAI = inAi;
        MyTeam = MyAI.MyArmy.Team;
        MySlots = new List<SlotInfo>();

        var marchDirection = CombatMgr.Instance.GetMarchDirection(MyAI.MyArmy.Team);
        var direction = marchDirection * k_slotDistance;
        // For a march direction of (0,0,1) the offsets are (0,0,7.2), (7.2,0,0), (0,0,-7.2) and
        // (-7.2,0,0).
        for (int i = 0; i < 4; i++)
        {
            var slot = new SlotInfo(direction, i + 1);
            MySlots.Add(slot);
            direction = Quaternion.AngleAxis(90.0f, Vector3.up) * direction;
        }
        // Each channel is at least 0.3, which keeps the color from being too dark.
        m_slotColor = new Color(UnityEngine.Random.Range(0.3f, 1f), UnityEngine.Random.Range(0.3f, 1f), UnityEngine.Random.Range(0.3f, 1f));
    }

    public void Draw()
    {
        Gizmos.color = m_slotColor;
        Vector3 pos = MyAI.Position;
        foreach (var slot in MySlots)
        {
            slot.Draw(pos);
        }
    }

    /// <summary>
    /// Numbers outside 1 to 4 give a zero offset, so callers get the AI's own position.
    /// </summary>
    public Vector3 GetOffset(int slotNum)
    {
        var slotInfo = MySlots.Find(si => si.SlotNumber == slotNum);
        if (slotInfo != null)
        {
            return slotInfo.Offset;
        }
        return Vector3.zero;
    }

}
