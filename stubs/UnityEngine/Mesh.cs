// Stand-in for the Unity engine: a mesh, holding its bounds.
namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        public Bounds bounds { get; set; }
    }
}
