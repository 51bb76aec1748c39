// Stand-in for the Unity engine: a skinned mesh renderer, holding its mesh and settings.
namespace UnityEngine
{
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;
        public SkinQuality quality;
        public bool updateWhenOffscreen;

        // With no bones moving, the baked mesh is the shared one as it stands.
        public void BakeMesh(Mesh mesh) => mesh.bounds = sharedMesh != null ? sharedMesh.bounds : default;

        internal override Bounds WorldBounds() => sharedMesh != null ? Bounds.ToWorld(transform, sharedMesh.bounds) : base.WorldBounds();
    }
}
