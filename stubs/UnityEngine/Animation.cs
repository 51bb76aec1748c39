// Stand-in for the Unity engine: the legacy animation component, holding its clips and the one
// last played; nothing moves.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        [SerializeField] private List<AnimationClip> m_Animations = new List<AnimationClip>();

        public AnimationClip clip;

        public void AddClip(AnimationClip clip, string newName)
        {
            var copy = Instantiate(clip);
            copy.name = newName;
            m_Animations.Add(copy);
        }

        public void CrossFade(string animation) => CrossFade(animation, 0.3f);

        public void CrossFade(string animation, float fadeLength)
        {
            AnimationClip found = m_Animations.Find(c => c != null && c.name == animation);
            if (found != null)
                clip = found;
        }
    }
}
