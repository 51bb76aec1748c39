// Stand-in for the FingerGestures input asset: finger events and their detectors, gestures and their
// recognizers (tap, drag, pinch). A detector or recognizer raises its C# event and sends its message
// (OnFingerDown, OnFingerUp, OnTap, OnDrag, OnPinch) to its own object, a recognizer also to the object
// under the gesture's start (a raycast from the main camera), as fed by FingerGestures.Touch.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Detectors and recognizers join FingerGestures' lists while enabled and leave them on disable,
/// and each Process call decides from one finger report whether to raise anything. Raising a
/// gesture follows a fixed order: the recognizer's C# event, the message to its own object, a
/// single raycast pick from the start position that is cached on the gesture, the message to the
/// picked object unless that is the recognizer's own object, and then the global gesture event.
/// Drag and pinch keep one live gesture object between reports, update it in place and clear it
/// when it ends, while a tap is built fresh on the last lift.
/// </summary>
public class FingerEvent
{
    public FingerGestures.Finger Finger { get; internal set; }

    public Vector2 Position { get; internal set; }
}

public class FingerDownEvent : FingerEvent
{
}

public class FingerUpEvent : FingerEvent
{
}

public abstract class FingerEventDetector : MonoBehaviour
{
    protected virtual void OnEnable() { FingerGestures.Add(this); }

    protected virtual void OnDisable() { FingerGestures.Remove(this); }

    internal abstract void Process(FingerEvent eventData);
}

public class FingerDownDetector : FingerEventDetector
{
    public event System.Action<FingerDownEvent> OnFingerDown;

    internal override void Process(FingerEvent eventData)
    {
        var down = eventData as FingerDownEvent;
        if (down == null)
            return;
        if (OnFingerDown != null)
            OnFingerDown(down);
        SendMessage("OnFingerDown", down, SendMessageOptions.DontRequireReceiver);
    }
}

public class FingerUpDetector : FingerEventDetector
{
    public event System.Action<FingerUpEvent> OnFingerUp;

    internal override void Process(FingerEvent eventData)
    {
        var up = eventData as FingerUpEvent;
        if (up == null)
            return;
        if (OnFingerUp != null)
            OnFingerUp(up);
        SendMessage("OnFingerUp", up, SendMessageOptions.DontRequireReceiver);
    }
}

public class Gesture
{
    public GestureRecognitionState State { get; internal set; }

    public GestureRecognizer Recognizer { get; internal set; }

    public List<FingerGestures.Finger> Fingers { get; internal set; }

    public Vector2 Position { get; internal set; }

    public Vector2 StartPosition { get; internal set; }

    // The object under the point where the gesture started (found once, through the main camera).
    internal GameObject Selection;
    internal bool Picked;
}

public class TapGesture : Gesture
{
}

public class DragGesture : Gesture
{
    // Movement since the previous drag event.
    public Vector2 DeltaMove { get; internal set; }
}

public class PinchGesture : Gesture
{
    // Change of the distance between the two fingers since the previous pinch event.
    public float Delta { get; internal set; }
}

public abstract class GestureRecognizer : MonoBehaviour
{
    // How far (in DistanceUnit) the fingers may move before a touch is a move rather than a tap.
    public float MoveTolerance = 5f;

    public DistanceUnit DistanceUnit = DistanceUnit.Pixels;

    protected virtual void OnEnable() { FingerGestures.Add(this); }

    protected virtual void OnDisable() { FingerGestures.Remove(this); }

    internal abstract void Process(FingerGestures.Finger finger, bool began, bool ended);

    protected static Vector2 Centre(List<FingerGestures.Finger> fingers)
    {
        Vector2 sum = Vector2.zero;
        foreach (FingerGestures.Finger f in fingers)
            sum += f.Position;
        return fingers.Count == 0 ? sum : sum / fingers.Count;
    }

    protected static Vector2 StartCentre(List<FingerGestures.Finger> fingers)
    {
        Vector2 sum = Vector2.zero;
        foreach (FingerGestures.Finger f in fingers)
            sum += f.StartPosition;
        return fingers.Count == 0 ? sum : sum / fingers.Count;
    }
}

public abstract class GestureRecognizer<T> : GestureRecognizer where T : Gesture, new()
{
    public event System.Action<T> OnGesture;

    protected abstract string MessageName { get; }

    protected void Raise(T gesture, GestureRecognitionState state)
    {
        gesture.Recognizer = this;
        gesture.State = state;
        if (OnGesture != null)
            OnGesture(gesture);
        SendMessage(MessageName, gesture, SendMessageOptions.DontRequireReceiver);
        if (!gesture.Picked)
        {
            gesture.Picked = true;
            gesture.Selection = Pick(gesture.StartPosition);
        }
        if (gesture.Selection != null && gesture.Selection != gameObject)
            gesture.Selection.SendMessage(MessageName, gesture, SendMessageOptions.DontRequireReceiver);
        FingerGestures.Raise(gesture);
    }

    static GameObject Pick(Vector2 screenPosition)
    {
        Camera camera = Camera.main;
        RaycastHit hit;
        if (camera == null || !Physics.Raycast(camera.ScreenPointToRay(screenPosition), out hit))
            return null;
        return hit.collider.gameObject;
    }
}

// A single finger that goes down and up without moving past MoveTolerance.
public class TapRecognizer : GestureRecognizer<TapGesture>
{
    protected override string MessageName { get { return "OnTap"; } }

    internal override void Process(FingerGestures.Finger finger, bool began, bool ended)
    {
        if (!ended || FingerGestures.Touches.Count > 0)
            return;
        if (Vector2.Distance(finger.Position, finger.StartPosition) > MoveTolerance)
            return;
        var gesture = new TapGesture
        {
            Fingers = new List<FingerGestures.Finger> { finger },
            Position = finger.Position,
            StartPosition = finger.StartPosition
        };
        Raise(gesture, GestureRecognitionState.Ended);
    }
}

// The fingers down moving together: Started once they moved past MoveTolerance, InProgress on each move,
// Ended when one is lifted.
public class DragRecognizer : GestureRecognizer<DragGesture>
{
    DragGesture m_Gesture;

    protected override string MessageName { get { return "OnDrag"; } }

    internal override void Process(FingerGestures.Finger finger, bool began, bool ended)
    {
        List<FingerGestures.Finger> touches = FingerGestures.Touches;
        if (m_Gesture == null)
        {
            if (ended || began || Vector2.Distance(finger.Position, finger.StartPosition) <= MoveTolerance)
                return;
            touches.Sort((a, b) => a.Index.CompareTo(b.Index));
            m_Gesture = new DragGesture { Fingers = touches, StartPosition = StartCentre(touches) };
            m_Gesture.Position = Centre(touches);
            m_Gesture.DeltaMove = m_Gesture.Position - m_Gesture.StartPosition;
            Raise(m_Gesture, GestureRecognitionState.Started);
            return;
        }
        if (began)
            return;
        Vector2 position = Centre(m_Gesture.Fingers);
        m_Gesture.DeltaMove = position - m_Gesture.Position;
        m_Gesture.Position = position;
        DragGesture gesture = m_Gesture;
        if (ended)
            m_Gesture = null;
        Raise(gesture, ended ? GestureRecognitionState.Ended : GestureRecognitionState.InProgress);
    }
}

// Two fingers moving apart or together.
public class PinchRecognizer : GestureRecognizer<PinchGesture>
{
    PinchGesture m_Gesture;
    float m_Distance;

    protected override string MessageName { get { return "OnPinch"; } }

    internal override void Process(FingerGestures.Finger finger, bool began, bool ended)
    {
        List<FingerGestures.Finger> touches = FingerGestures.Touches;
        if (m_Gesture == null)
        {
            if (touches.Count != 2 || began)
                return;
            float start = Vector2.Distance(touches[0].StartPosition, touches[1].StartPosition);
            float now = Vector2.Distance(touches[0].Position, touches[1].Position);
            if (Mathf.Abs(now - start) <= MoveTolerance)
                return;
            m_Gesture = new PinchGesture { Fingers = touches, StartPosition = StartCentre(touches), Position = Centre(touches), Delta = now - start };
            m_Distance = now;
            Raise(m_Gesture, GestureRecognitionState.Started);
            return;
        }
        float distance = Vector2.Distance(m_Gesture.Fingers[0].Position, m_Gesture.Fingers[1].Position);
        m_Gesture.Delta = distance - m_Distance;
        m_Distance = distance;
        m_Gesture.Position = Centre(m_Gesture.Fingers);
        PinchGesture gesture = m_Gesture;
        if (ended || began)
            m_Gesture = null;
        Raise(gesture, ended || began ? GestureRecognitionState.Ended : GestureRecognitionState.InProgress);
    }
}
