// Stand-in for the Unity engine: a group of an audio mixer that sources play into.
namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
        public AudioMixer audioMixer;
    }
}
