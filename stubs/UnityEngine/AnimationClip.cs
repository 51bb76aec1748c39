// Stand-in for the Unity engine: an animation clip asset, holding its length and wrap mode.
namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length;
        public float frameRate = 60f;
        public WrapMode wrapMode;
    }
}
