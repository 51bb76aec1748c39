// Stand-in for the Unity engine: a collider's surface material, held as set.
namespace UnityEngine
{
    public class PhysicMaterial : Object
    {
    }
}
