// Stand-in for the Unity engine: a collider, whose world bounds box is what a raycast hits.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public PhysicMaterial sharedMaterial;

        // The box in world space; a disabled collider has none.
        public Bounds bounds => enabled ? WorldBounds() : new Bounds(transform.position, Vector3.zero);

        internal virtual Bounds WorldBounds() => new Bounds(transform.position, Vector3.zero);
    }
}
