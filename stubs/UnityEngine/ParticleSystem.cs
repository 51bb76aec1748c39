// Stand-in for the Unity engine: a particle system; no particles are made.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
    }
}
