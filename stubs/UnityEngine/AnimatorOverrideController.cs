// Stand-in for the Unity engine: a controller that stands on another one.
namespace UnityEngine
{
    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        public RuntimeAnimatorController runtimeAnimatorController;
    }
}
