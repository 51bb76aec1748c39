// Stand-in for the Unity engine: a sound asset, holding its length in seconds; there are no samples.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length;
    }
}
