// Stand-in for the Unity engine: draws the mesh of the object's MeshFilter (here: holds its settings).
namespace UnityEngine
{
    public class MeshRenderer : Renderer
    {
        internal override Bounds WorldBounds()
        {
            MeshFilter filter = GetComponent<MeshFilter>();
            return filter != null && filter.sharedMesh != null ? Bounds.ToWorld(transform, filter.sharedMesh.bounds) : base.WorldBounds();
        }
    }
}
