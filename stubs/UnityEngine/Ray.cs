// Stand-in for the Unity engine: a ray by origin and normalized direction.
namespace UnityEngine
{
    public struct Ray
    {
        [SerializeField] private Vector3 m_Origin;
        [SerializeField] private Vector3 m_Direction;

        public Ray(Vector3 origin, Vector3 direction) { m_Origin = origin; m_Direction = direction.normalized; }

        public Vector3 origin => m_Origin;
        public Vector3 direction => m_Direction;

        public override string ToString() => string.Format("Origin: {0}, Dir: {1}", m_Origin, m_Direction);
    }
}
