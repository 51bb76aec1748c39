/*
 * Moves a position toward a target after a start delay. SetTarget arms the lerper, and the caller
 * passes each frame's position through Lerp and applies the result. Motion uses Vector3.SmoothDamp
 * with LerpSpeed as the smoothing time, so larger values move more slowly. The lerper deactivates
 * once it is within about 0.03 units of the target.
 */
using UnityEngine;

public class DelayedLerper
{
    bool m_isActive = false;
    float m_remainingDelay = 0.0f;
    float m_delayTime = 0.5f;
    float m_lerpSpeed = 1.0f;
    Vector3 m_lerpTarget = Vector3.zero;
    Vector3 m_lerpVelocity = Vector3.zero;

    // Properties.
    public bool IsActive { get { return m_isActive; } }

    public float LerpSpeed { get { return m_lerpSpeed; } set { m_lerpSpeed = value; } }

    public float DelayTime { get { return m_delayTime; } set { m_delayTime = value; } }

    // Methods.
    public void SetTarget(Vector3 inTarget)
    {
        // While already moving, a new target is taken over without resetting velocity or the
        // delay, so the motion bends smoothly toward it.
        m_lerpTarget = inTarget;
        if(!m_isActive)
        {
            m_lerpVelocity = Vector3.zero;
            m_remainingDelay = m_delayTime;
            m_isActive = true;
        }
    }

    public Vector3 Lerp(Vector3 inCurrentPos, float deltaTime)
    {
        if(!m_isActive)
            return inCurrentPos;

        if(m_remainingDelay > 0.0f)
            m_remainingDelay -= deltaTime;

        // Comparing against Epsilon lets a delay that counts down to a tiny float remainder still
        // finish, as with 0.5 s counted down in 0.1 s steps.
        if(m_remainingDelay <= Mathf.Epsilon)
        {
            Vector3 newPos = Vector3.SmoothDamp(inCurrentPos, m_lerpTarget, ref m_lerpVelocity, m_lerpSpeed, Mathf.Infinity, deltaTime);
            if((newPos - m_lerpTarget).sqrMagnitude <= 0.001f)
                m_isActive = false;

            return newPos;
        }

        return inCurrentPos;
    }
}
