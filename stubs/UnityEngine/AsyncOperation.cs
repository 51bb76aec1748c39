// Stand-in for the Unity engine: an operation that completes during a later frame step; a coroutine
// that yields it resumes once it is done.
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal bool m_IsDone;
        internal float m_Progress;

        public bool isDone => m_IsDone;
        public float progress => m_IsDone ? 1f : m_Progress;
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;

        internal void Complete()
        {
            m_Progress = 1f;
            m_IsDone = true;
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;

        public Object asset => m_Asset;
    }
}
