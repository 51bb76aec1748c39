// Stand-in for the uSequencer cut-scene asset (WellFired): USSequencer plays a timeline of Duration seconds
// at a playback rate, firing each USEventBase below it (FireEvent once its FireTime is reached, then
// ProcessEvent every frame while it runs) and calling PlaybackFinished at the end; the attributes that
// name an event for the sequencer's editor. WellFired.Shared holds the clock the sequencer reads (the game
// imports that namespace).
using System.Collections.Generic;
using UnityEngine;

namespace WellFired
{
    public class USSequencer : MonoBehaviour
    {
        public delegate void PlaybackDelegate(USSequencer sequencer);

        public float Duration = 10f;

        public PlaybackDelegate PlaybackFinished;

        float m_RunningTime;
        float m_PlaybackRate = 1f;
        bool m_Playing;
        readonly HashSet<USEventBase> m_Fired = new HashSet<USEventBase>();

        public float RunningTime
        {
            get { return m_RunningTime; }
            set
            {
                m_RunningTime = Mathf.Clamp(value, 0f, Duration);
                m_Fired.RemoveWhere(e => e == null || e.FireTime > m_RunningTime);
            }
        }

        public bool IsPlaying { get { return m_Playing; } }

        public bool IsComplete { get { return !m_Playing && m_RunningTime >= Duration; } }

        public void Play()
        {
            if (m_RunningTime >= Duration)
                RunningTime = 0f;
            m_Playing = true;
        }

        public void Stop()
        {
            m_Playing = false;
            RunningTime = 0f;
        }

        public void SetPlaybackRate(float rate)
        {
            m_PlaybackRate = rate;
        }

        void Update()
        {
            if (!m_Playing)
                return;
            float delta = Shared.SequencerClock.DeltaTime * m_PlaybackRate;
            m_RunningTime = Mathf.Min(m_RunningTime + delta, Duration);
            foreach (USEventBase e in GetComponentsInChildren<USEventBase>())
            {
                if (e.FireTime > m_RunningTime)
                    continue;
                if (m_Fired.Add(e))
                    e.FireEvent();
                else
                    e.ProcessEvent(delta);
            }
            if (m_RunningTime >= Duration)
            {
                m_Playing = false;
                if (PlaybackFinished != null)
                    PlaybackFinished(this);
            }
        }
    }

    public abstract class USEventBase : MonoBehaviour
    {
        public float FireTime;

        // The object the event acts on; its own object when none is set.
        public GameObject affectedObject;

        public GameObject AffectedObject { get { return affectedObject != null ? affectedObject : gameObject; } }

        public abstract void FireEvent();

        public abstract void ProcessEvent(float deltaTime);
    }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class USequencerEventAttribute : System.Attribute
    {
        public USequencerEventAttribute(string eventPath) { EventPath = eventPath; }

        public string EventPath { get; private set; }
    }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class USequencerFriendlyNameAttribute : System.Attribute
    {
        public USequencerFriendlyNameAttribute(string friendlyName) { FriendlyName = friendlyName; }

        public string FriendlyName { get; private set; }
    }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class USequencerEventHideDurationAttribute : System.Attribute
    {
    }
}

namespace WellFired.Shared
{
    // The time step the sequencer advances by each frame.
    public static class SequencerClock
    {
        public static float DeltaTime { get { return Time.deltaTime; } }
    }
}
