// Stand-in for the Unity engine: an audio source holds its clip and settings; no sound is made.
// A clip that was played counts as playing for its length at the source's pitch (for ever when
// looping) until stopped, by the real clock, as audio is not slowed by Time.timeScale.
using UnityEngine.Audio;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        // The real time play started at (-1 when stopped), and the seconds into the clip it started from;
        // held apart, so that a copy made by Instantiate does not play.
        private sealed class Playback
        {
            internal float startedAt = -1f;
            internal float position;
        }

        private readonly Playback m_Playback = new Playback();

        public AudioClip clip;
        public AudioMixerGroup outputAudioMixerGroup;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool mute;
        public bool playOnAwake = true;
        public bool ignoreListenerVolume;
        public int priority = 128;
        public AudioRolloffMode rolloffMode;
        public float maxDistance = 500f;

        private float Elapsed => m_Playback.position + (Time.realtimeSinceStartup - m_Playback.startedAt) * System.Math.Abs(pitch);

        public bool isPlaying =>
            m_Playback.startedAt >= 0f && clip != null && (loop || Elapsed < clip.length);

        // The playback position in seconds within the clip; set before Play, playing starts there.
        public float time
        {
            get => isPlaying ? (clip.length > 0f ? Elapsed % clip.length : 0f) : m_Playback.position;
            set
            {
                m_Playback.position = value;
                if (m_Playback.startedAt >= 0f)
                    m_Playback.startedAt = Time.realtimeSinceStartup;
            }
        }

        public void Play() => m_Playback.startedAt = Time.realtimeSinceStartup;

        public void Stop()
        {
            m_Playback.startedAt = -1f;
            m_Playback.position = 0f;
        }

        // A one-shot does not take the source's clip, so it leaves isPlaying as it was.
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }
}
