// Stand-in for the Unity engine: the legacy animation component, holding its clips and the one
// last played, and the state of each clip it holds; nothing moves.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>One clip of an Animation, as its enumeration hands it out.</summary>
    public class AnimationState
    {
        public string name;

        public AnimationClip clip;
    }

    public class Animation : Behaviour, IEnumerable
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

        /// <summary>The states of the clips held, in the order they were added.</summary>
        public IEnumerator GetEnumerator()
        {
            foreach (AnimationClip held in m_Animations)
            {
                if (held != null)
                    yield return new AnimationState { name = held.name, clip = held };
            }
        }
    }
}
