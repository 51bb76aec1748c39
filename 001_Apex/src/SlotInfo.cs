/*
 * Holds one attack slot around a unit: a fixed offset from a base position, a changeable status
 * that starts as Empty, and a distance pad looked up by slot number. Callers pass the base
 * position each time, so the slot's world position follows whatever moves that base. Slot numbers
 * past the pad table's end log an error and get a pad of 0.
 */
using UnityEngine;
using net.velmevel.proto;

public class SlotInfo
{
    /// <summary>
    /// Indexed by slot number. TargetSlots numbers its slots 1 to 4, so slot 1 gets 0, slots 2 and
    /// 3 get 2.0 and slot 4 gets 4.0.
    /// </summary>
    readonly float[] k_distancePads = {0, 0, 2.0f, 2.0f, 4.0f};
    private int m_slotNumber;
    private Vector3 m_offset;
    private SlotStatus m_status;
    private float m_distancePad;

    readonly float k_cubeSize = 1.0f;

    public SlotInfo(Vector3 offset, int slotNum)
    {
        SlotNumber = slotNum;
        Offset = offset;
        Status = SlotStatus.Empty;
        if (slotNum < k_distancePads.Length)
        {
            DistancePad = k_distancePads[slotNum];
        }
        else
        {
            Debug.LogError("Index pad out of bounds: " + slotNum);
            DistancePad = 0;
        }
    }

    public int SlotNumber
    {
        get { return m_slotNumber; }
        private set { m_slotNumber = value; }
    }

    public Vector3 Offset
    {
        get { return m_offset; }
        private set { m_offset = value; }
    }

    public SlotStatus Status
    {
        get { return m_status; }
        // Status is the only property callers can change after construction.
        set { m_status = value; }
    }

    public float DistancePad
    {
        get { return m_distancePad; }
        private set { m_distancePad = value; }
    }

    /// <summary>
    /// Uses whatever Gizmos color the caller has already set.
    /// </summary>
    public void Draw(Vector3 basePos)
    {
        Gizmos.DrawLine(basePos, basePos + Offset);
        Gizmos.DrawCube(basePos + Offset, new Vector3(k_cubeSize, k_cubeSize, k_cubeSize));
    }

    public Vector3 GetPosition(Vector3 basePos)
    {
        return basePos + Offset;
    }
}
