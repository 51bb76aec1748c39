// Stand-in for the Unity engine: the ears of the scene; the master volume is held as set.
namespace UnityEngine
{
    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }
}
