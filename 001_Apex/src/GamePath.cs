using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The arrow shown while deploying: the way an army will march to its target, or the arc its
/// shot will fly. A new path pops up by the lift given and settles back flat; the end is drawn
/// plain or, when the army will strike a flank, as a flanking end.
/// </summary>
public class GamePath : MonoBehaviour
{
    public enum EndStyle
    {
        Normal,
        Flanking,
    }

    /// <summary>
    /// How fast the pop-up lift settles, per second.
    /// </summary>
    public float liftSettleSpeed = 400f;

    /// <summary>
    /// The height of a shot's arc, as a share of its length.
    /// </summary>
    public float arcHeightRatio = 0.25f;

    private const int k_arcSegments = 8;

    private readonly List<Vector3> m_points = new List<Vector3>();

    private EndStyle m_style;

    private float m_lift;

    public void Set(Vector3[] points, EndStyle style, float extraLift)
    {
        m_points.Clear();
        m_points.AddRange(points);
        m_style = style;
        m_lift = Mathf.Max(m_lift, extraLift);
    }

    public void Set(Vector3 start, Vector3 end, EndStyle style, float extraLift)
    {
        Set(new Vector3[] { start, end }, style, extraLift);
    }

    /// <summary>
    /// A shot's arc from start to end.
    /// </summary>
    public void Set(Vector3 start, Vector3 end, bool flanking)
    {
        m_points.Clear();
        float height = (end - start).magnitude * arcHeightRatio;
        for (int i = 0; i <= k_arcSegments; i++)
        {
            float t = (float)i / k_arcSegments;
            m_points.Add(Vector3.Lerp(start, end, t) + Vector3.up * (4f * height * t * (1f - t)));
        }
        m_style = flanking ? EndStyle.Flanking : EndStyle.Normal;
    }

    void Update()
    {
        if (m_lift > 0f)
        {
            m_lift = Mathf.Max(0f, m_lift - liftSettleSpeed * Time.deltaTime);
        }
    }
}
