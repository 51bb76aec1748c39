// Stand-in for the Camera Path Animator asset: CameraPath (control points with position, rotation and field
// of view, read at a 0..1 share of the path's length, straight between points), CameraPathControlPoint, and
// CameraPathAnimator (moves its animationObject along the path at pathSpeed units a second, once forwards or
// in reverse, raising AnimationCustomEvent at points that name an event and AnimationFinishedEvent at the end).
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class CameraPathControlPoint
{
    public Vector3 worldPosition;

    public Quaternion rotation = Quaternion.identity;

    public float fieldOfView = 60f;

    // Raised through CameraPathAnimator.AnimationCustomEvent when the animation passes this point.
    public string eventName;
}

public class CameraPath : MonoBehaviour
{
    public List<CameraPathControlPoint> points = new List<CameraPathControlPoint>();

    public int numberOfPoints { get { return points.Count; } }

    public float pathLength
    {
        get
        {
            float length = 0f;
            for (int i = 1; i < points.Count; i++)
                length += Vector3.Distance(points[i - 1].worldPosition, points[i].worldPosition);
            return length;
        }
    }

    // The point at index, the last one for an index past the end; null for a path without points.
    public CameraPathControlPoint GetPoint(int index)
    {
        if (points.Count == 0)
            return null;
        return points[Mathf.Clamp(index, 0, points.Count - 1)];
    }

    public Vector3 GetPathPosition(float percentage)
    {
        if (points.Count == 0)
            return transform.position;
        int i;
        float t = Locate(percentage, out i);
        return Vector3.Lerp(points[i].worldPosition, points[i + 1 < points.Count ? i + 1 : i].worldPosition, t);
    }

    public Quaternion GetPathRotation(float percentage)
    {
        return GetPathRotation(percentage, false);
    }

    // The second argument is accepted and has no effect in the stand-in.
    public Quaternion GetPathRotation(float percentage, bool raw)
    {
        if (points.Count == 0)
            return transform.rotation;
        int i;
        float t = Locate(percentage, out i);
        return Quaternion.Slerp(points[i].rotation, points[i + 1 < points.Count ? i + 1 : i].rotation, t);
    }

    public float GetPathFOV(float percentage)
    {
        if (points.Count == 0)
            return 60f;
        int i;
        float t = Locate(percentage, out i);
        return Mathf.Lerp(points[i].fieldOfView, points[i + 1 < points.Count ? i + 1 : i].fieldOfView, t);
    }

    // The segment (from point i to i + 1) holding that share of the length, and how far along it it lies.
    float Locate(float percentage, out int segment)
    {
        segment = 0;
        float target = Mathf.Clamp01(percentage) * pathLength;
        for (int i = 0; i < points.Count - 1; i++)
        {
            float length = Vector3.Distance(points[i].worldPosition, points[i + 1].worldPosition);
            segment = i;
            if (target <= length || i == points.Count - 2)
                return length > 0f ? Mathf.Clamp01(target / length) : 1f;
            target -= length;
        }
        return 0f;
    }
}

public class CameraPathAnimator : MonoBehaviour
{
    public enum animationModes
    {
        once,
        reverse
    }

    public delegate void AnimationFinishedEventHandler();

    public delegate void AnimationCustomEventHandler(string eventName);

    public event AnimationFinishedEventHandler AnimationFinishedEvent;

    public event AnimationCustomEventHandler AnimationCustomEvent;

    public CameraPath cameraPath;

    public Transform animationObject;

    public animationModes animationMode = animationModes.once;

    // World units a second.
    public float pathSpeed = 10f;

    // The share of the path shown while editing.
    public float editorPercentage;

    float m_Percentage;
    bool m_Playing;

    public float percentage { get { return m_Percentage; } }

    void Awake()
    {
        if (cameraPath == null)
            cameraPath = GetComponent<CameraPath>();
    }

    public void Play()
    {
        m_Playing = true;
    }

    // Stops where it is; the next Play starts from the beginning of the mode.
    public void Stop()
    {
        m_Playing = false;
        m_Percentage = animationMode == animationModes.reverse ? 1f : 0f;
    }

    public void Seek(float value)
    {
        m_Percentage = Mathf.Clamp01(value);
        Place();
    }

    void Update()
    {
        if (!m_Playing || cameraPath == null)
            return;
        float length = cameraPath.pathLength;
        float step = length > 0f ? pathSpeed * Time.deltaTime / length : 1f;
        float before = m_Percentage;
        m_Percentage = Mathf.Clamp01(m_Percentage + (animationMode == animationModes.reverse ? -step : step));
        Place();
        RaisePassedEvents(before, m_Percentage, length);
        if (m_Percentage == (animationMode == animationModes.reverse ? 0f : 1f))
        {
            m_Playing = false;
            if (AnimationFinishedEvent != null)
                AnimationFinishedEvent();
        }
    }

    void Place()
    {
        if (animationObject == null || cameraPath == null)
            return;
        animationObject.position = cameraPath.GetPathPosition(m_Percentage);
        animationObject.rotation = cameraPath.GetPathRotation(m_Percentage);
    }

    void RaisePassedEvents(float from, float to, float length)
    {
        if (AnimationCustomEvent == null || length <= 0f)
            return;
        float low = Mathf.Min(from, to), high = Mathf.Max(from, to), at = 0f;
        List<CameraPathControlPoint> points = cameraPath.points;
        for (int i = 0; i < points.Count; i++)
        {
            if (i > 0)
                at += Vector3.Distance(points[i - 1].worldPosition, points[i].worldPosition) / length;
            if (!string.IsNullOrEmpty(points[i].eventName) && at > low && at <= high)
                AnimationCustomEvent(points[i].eventName);
        }
    }
}
