/*
 * Moves one target FX in a straight line from a start point and ends it after a maximum distance.
 * AbilityWindowEventHandler calls Update each frame and drops the object once IsDone is true.
 * After Stop, an FX with an FXAnimCtrl is asked to end and then waited on. An FX without one is
 * stopped at once.
 */
using UnityEngine;
using net.velmevel.proto;

public class AbilityWindowLineFX
{
    IFXInstance m_fxInstance = null;
    // This reference may not exist, but is used for animation FX.
    FXAnimCtrl m_ctrl = null;
    Vector3 m_startPos = Vector3.zero;
    Vector3 m_forward = Vector3.zero;
    float m_width = 0f;
    float m_speed = 16f;
    float m_speedLine = 60f;
    float m_maxLen = 100f;
    float m_maxLenLine = 100f;
    bool m_active = false;
    bool m_waiting = false;

    public AbilityWindowLineFX(AbilityDataPayload payloadData, Transform startPoint, int layer)
    {
        m_active = true;
        m_waiting = false;
        m_startPos = startPoint.position;
        m_forward = startPoint.forward;

        if (payloadData.TargetShape == AbilityTargetShape.ATS_Radius)
        {
            // Radius shapes travel the payload's target length at 16 units per second. Line shapes
            // travel 100 units at 60 per second, which takes about 1.7 seconds. m_width holds the
            // speed used in Update.
            m_maxLen = payloadData.GetTargetLength(1);
            m_width = m_speed;
        }
        else if (payloadData.TargetShape == AbilityTargetShape.ATS_Line)
        {
            m_maxLen = m_maxLenLine;
            m_width = m_speedLine;
        }
        m_fxInstance = FXMgr.PlayFX(payloadData.FXPack.TargetFX, m_startPos, Quaternion.LookRotation(m_forward));
        if (m_fxInstance != null)
        {
            m_ctrl = m_fxInstance.GameObject.GetComponent<FXAnimCtrl>();
            NGUITools.SetLayer(m_fxInstance.GameObject, layer);
        }
    }

    public void Update()
    {
        // A failed PlayFX leaves no instance, so the line finishes on its first update.
        if (m_active && m_fxInstance == null)
        {
            Done();
        }
        else if (m_active)
        {
            m_fxInstance.GameObject.transform.position = m_fxInstance.GameObject.transform.position + m_forward * m_width * Time.deltaTime;
            // Squared distances avoid a square root. With m_maxLen at 100, the line stops once it
            // is 100 units from the start.
            if ((m_fxInstance.GameObject.transform.position - m_startPos).sqrMagnitude >= m_maxLen * m_maxLen)
            {
                Stop();
            }
        }
        else if (m_waiting)
        {
            // A destroyed controller has finished too.
            if (m_ctrl == null || m_ctrl.Done)
            {
                Done();
            }
        }
    }

    public bool IsDone()
    {
        return !m_active && !m_waiting;
    }

    public void Stop()
    {
        m_active = false;

        if (m_ctrl != null)
        {
            m_waiting = true;
            m_ctrl.EndFX();
        }
        else
        {
            FXMgr.StopFX(m_fxInstance);
            Done();
        }
    }

    /// <summary>
    /// Clearing both flags makes IsDone return true.
    /// </summary>
    void Done()
    {
        m_active = false;
        m_waiting = false;
        m_fxInstance = null;
        m_ctrl = null;
        m_startPos = Vector3.zero;
        m_forward = Vector3.zero;
        m_maxLen = 0.0f;
    }
}
