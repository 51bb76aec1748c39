// Stand-in for the Unity engine: what an animator layer is playing.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
    }
}
