// Stand-in for the Unity engine: an audio source holds its clip and settings; no sound is made.
// A clip that was played counts as playing for its length at the source's pitch (for ever when
// looping) until stopped, by the real clock, as audio is not slowed by Time.timeScale.
using UnityEngine.Audio;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        private float m_StartedAt = -1f;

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

        private float Elapsed => (Time.realtimeSinceStartup - m_StartedAt) * System.Math.Abs(pitch);

        public bool isPlaying =>
            m_StartedAt >= 0f && clip != null && (loop || Elapsed < clip.length);

        // The playback position in seconds within the clip.
        public float time
        {
            get => isPlaying ? (clip.length > 0f ? Elapsed % clip.length : 0f) : 0f;
            set { if (m_StartedAt >= 0f) m_StartedAt = Time.realtimeSinceStartup - value / System.Math.Max(System.Math.Abs(pitch), 1e-6f); }
        }

        public void Play() => m_StartedAt = Time.realtimeSinceStartup;

        public void Stop() => m_StartedAt = -1f;

        // A one-shot does not take the source's clip, so it leaves isPlaying as it was.
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }
}
