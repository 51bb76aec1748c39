// Stand-in for the Unity engine: an audio mixer asset, holding its groups and snapshots by name.
using System.Linq;

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        public AudioMixerGroup[] groups = new AudioMixerGroup[0];
        public AudioMixerSnapshot[] snapshots = new AudioMixerSnapshot[0];

        // The snapshot last transitioned to.
        internal AudioMixerSnapshot m_CurrentSnapshot;

        // The groups whose name holds the given text.
        public AudioMixerGroup[] FindMatchingGroups(string subPath) =>
            groups.Where(g => g != null && g.name.Contains(subPath ?? "")).ToArray();

        public AudioMixerSnapshot FindSnapshot(string name) => snapshots.FirstOrDefault(s => s != null && s.name == name);
    }
}
