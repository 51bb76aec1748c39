// Stand-in for the Unity engine: a mesh collider; its bounds are those of its mesh.
namespace UnityEngine
{
    public class MeshCollider : Collider
    {
        public Mesh sharedMesh;
        public bool convex;

        internal override Bounds WorldBounds() => sharedMesh != null ? Bounds.ToWorld(transform, sharedMesh.bounds) : base.WorldBounds();
    }
}
