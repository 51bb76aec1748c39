// Stand-in for the Unity engine: the component that holds an object's mesh.
namespace UnityEngine
{
    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh;
    }
}
