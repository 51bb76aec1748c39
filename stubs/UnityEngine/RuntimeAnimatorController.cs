// Stand-in for the Unity engine: an animator's controller asset, holding its clips.
namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
        [SerializeField] internal AnimationClip[] m_AnimationClips = new AnimationClip[0];

        public AnimationClip[] animationClips => (AnimationClip[])m_AnimationClips.Clone();
    }
}
