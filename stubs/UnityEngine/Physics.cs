// Stand-in for the Unity engine: raycasts against the world bounds of the colliders in the scene.
// There is no simulation; a ray hits what a live, enabled collider's bounds box says it hits.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) =>
            Raycast(new Ray(origin, direction), out _, maxDistance, layerMask);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) =>
            Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) =>
            Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            bool found = false;
            foreach (RaycastHit hit in Cast(ray, maxDistance, layerMask))
            {
                if (!found || hit.m_Distance < hitInfo.m_Distance)
                    hitInfo = hit;
                found = true;
            }
            return found;
        }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) => RaycastAll(ray, maxDistance, DefaultRaycastLayers);

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) => Cast(ray, maxDistance, layerMask).ToArray();

        private static List<RaycastHit> Cast(Ray ray, float maxDistance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            foreach (Collider collider in Object.FindObjectsOfType<Collider>())
            {
                if (collider == null || !collider.enabled || (layerMask & (1 << collider.gameObject.layer)) == 0)
                    continue;
                // The distance and point come from the collider's axis-aligned world bounds, so
                // they can lie in front of the real shape's surface, or hit where Unity would
                // miss. No RaycastHit field other than collider, distance and point is filled in.
                if (collider.bounds.IntersectRay(ray, out float distance) && distance <= maxDistance)
                    hits.Add(new RaycastHit { collider = collider, m_Distance = distance, point = ray.origin + ray.direction * distance });
            }
            return hits;
        }
    }
}
