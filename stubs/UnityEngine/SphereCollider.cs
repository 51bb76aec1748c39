// Stand-in for the Unity engine: a sphere collider by local centre and radius; its bounds box holds the sphere.
namespace UnityEngine
{
    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;

        internal override Bounds WorldBounds() => Bounds.ToWorld(transform, new Bounds(center, Vector3.one * (radius * 2f)));
    }
}
