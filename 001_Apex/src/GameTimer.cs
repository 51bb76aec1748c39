/*
 * Counts down to an end time fixed in real time at construction, and reports through Update
 * whenever a refresh interval has passed.
 */
using UnityEngine;

public class GameTimer
{
    float m_delta = 0.0f;
    const float UPDATING_INTERVAL = 0.1f;

    float m_endTime;
    float m_updateInterval = UPDATING_INTERVAL;

    public GameTimer(float remainingTime, float updateInterval = UPDATING_INTERVAL)
    {
        m_endTime = Time.realtimeSinceStartup + remainingTime;
        m_updateInterval = updateInterval;
    }

    /// <summary>
    /// Based on real time, so it ignores Time.timeScale, and it never goes below zero.
    /// </summary>
    public float Remaining
    {
        get
        {
            float t = m_endTime - Time.realtimeSinceStartup;
            if(t < 0)
                t = 0;
            return t;
        }
    }

    // 每100毫秒刷新时间。
    public bool Update()
    {
        // Adds scaled frame time on every call, so Update must run each frame. The counter resets
        // to zero and drops any overshoot. Example: with a 0.1 s interval and 0.033 s frames, it
        // returns true on the fourth frame.
        m_delta += Time.deltaTime;
        if(m_delta >= m_updateInterval)
        {
            m_delta = 0.0f;
            return true;
        }

        return false;
    }
}
