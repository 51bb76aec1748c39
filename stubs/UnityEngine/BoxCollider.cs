// Stand-in for the Unity engine: a box collider by local centre and size.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override Bounds WorldBounds() => Bounds.ToWorld(transform, new Bounds(center, size));
    }
}
