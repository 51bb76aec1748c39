// Stand-in for the Unity engine: an animation clip asset; there are no curves.
namespace UnityEngine
{
    public class AnimationClip : Object
    {
    }
}
