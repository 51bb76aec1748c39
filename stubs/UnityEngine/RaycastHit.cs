// Stand-in for the Unity engine: what a physics raycast hit.
namespace UnityEngine
{
    public struct RaycastHit
    {
        internal float m_Distance;

        public float distance => m_Distance;
        public Vector3 point { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
    }
}
