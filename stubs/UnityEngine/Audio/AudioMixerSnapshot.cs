// Stand-in for the Unity engine: a saved state of an audio mixer; transitioning makes it the mixer's current one.
namespace UnityEngine.Audio
{
    public class AudioMixerSnapshot : Object
    {
        public AudioMixer audioMixer;

        public void TransitionTo(float timeToReach)
        {
            if (audioMixer != null)
                audioMixer.m_CurrentSnapshot = this;
        }
    }
}
