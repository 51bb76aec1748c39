// Stand-in for the FingerGestures input asset: the global touch filter and events, the fingers, and the
// touch calls that stand for the device's touches. FingerGestures.Touch(finger, position, down) reports
// one finger's state for the frame (down at a position, or lifted); each call passes the global filter,
// then goes to every enabled finger-event detector and gesture recognizer, which raise their events.
using System.Collections.Generic;
using UnityEngine;

public enum GestureRecognitionState
{
    Ready,
    Started,
    InProgress,
    Failed,
    Ended
}

public enum DistanceUnit
{
    Pixels
}

public static class FingerGestures
{
    public delegate bool GlobalTouchFilterDelegate(int fingerIndex, Vector2 position);

    public delegate void FingerEventHandler(FingerEvent eventData);

    public delegate void GestureEventHandler(Gesture gesture);

    public class Finger
    {
        internal Finger(int index) { Index = index; }

        internal int Index { get; private set; }

        internal bool IsDown { get; set; }

        public Vector2 Position { get; internal set; }

        internal Vector2 StartPosition { get; set; }
    }

    static readonly List<Finger> s_Fingers = new List<Finger>();
    static readonly List<FingerEventDetector> s_Detectors = new List<FingerEventDetector>();
    static readonly List<GestureRecognizer> s_Recognizers = new List<GestureRecognizer>();

    public static GlobalTouchFilterDelegate GlobalTouchFilter;

    public static event FingerEventHandler OnFingerEvent;

    public static event GestureEventHandler OnGestureEvent;

    static Finger GetFinger(int index)
    {
        while (s_Fingers.Count <= index)
            s_Fingers.Add(new Finger(s_Fingers.Count));
        return s_Fingers[index];
    }

    // The fingers currently touching.
    internal static List<Finger> Touches
    {
        get { return s_Fingers.FindAll(f => f.IsDown); }
    }

    // One touch report: finger fingerIndex is down at position (down) or has been lifted there (!down).
    // A touch that begins where the global filter refuses it is ignored until the finger is lifted.
    public static void Touch(int fingerIndex, Vector2 position, bool down)
    {
        Finger finger = GetFinger(fingerIndex);
        if (down && !finger.IsDown && GlobalTouchFilter != null && !GlobalTouchFilter(fingerIndex, position))
            return;
        if (!down && !finger.IsDown)
            return;

        bool began = down && !finger.IsDown;
        finger.Position = position;
        if (began)
            finger.StartPosition = position;
        finger.IsDown = down;

        FingerEvent eventData = began ? new FingerDownEvent() : !down ? new FingerUpEvent() : new FingerEvent();
        eventData.Finger = finger;
        eventData.Position = position;
        if (OnFingerEvent != null)
            OnFingerEvent(eventData);
        foreach (FingerEventDetector detector in s_Detectors.ToArray())
            if (detector.enabled)
                detector.Process(eventData);
        foreach (GestureRecognizer recognizer in s_Recognizers.ToArray())
            if (recognizer.enabled)
                recognizer.Process(finger, began, !down);
    }

    internal static void Raise(Gesture gesture)
    {
        if (OnGestureEvent != null)
            OnGestureEvent(gesture);
    }

    internal static void Add(FingerEventDetector detector)
    {
        if (!s_Detectors.Contains(detector))
            s_Detectors.Add(detector);
    }

    internal static void Remove(FingerEventDetector detector)
    {
        s_Detectors.Remove(detector);
    }

    internal static void Add(GestureRecognizer recognizer)
    {
        if (!s_Recognizers.Contains(recognizer))
            s_Recognizers.Add(recognizer);
    }

    internal static void Remove(GestureRecognizer recognizer)
    {
        s_Recognizers.Remove(recognizer);
    }
}
