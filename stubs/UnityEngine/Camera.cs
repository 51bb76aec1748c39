// Stand-in for the Unity engine: a camera holds its settings and does the projection math between
// world, viewport and screen points; nothing is drawn. Camera space looks down +z from the camera.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        private float m_Aspect = -1f;

        // The first enabled camera tagged "MainCamera", as in Unity.
        public static Camera main => allCameras.FirstOrDefault(c => c.CompareTag("MainCamera"));

        public static Camera[] allCameras =>
            FindObjectsOfType<Camera>().Where(c => c.enabled).OrderBy(c => c.depth).ToArray();

        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float depth;
        public int cullingMask = -1;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        public RenderTexture targetTexture;

        // The part of the target it draws to, in 0..1 of the target's size.
        public Rect rect = new Rect(0f, 0f, 1f, 1f);

        public Rect pixelRect
        {
            get
            {
                float w = targetTexture != null ? targetTexture.width : Screen.width;
                float h = targetTexture != null ? targetTexture.height : Screen.height;
                return new Rect(rect.x * w, rect.y * h, rect.width * w, rect.height * h);
            }
        }

        // Width over height of pixelRect, unless set.
        public float aspect
        {
            get
            {
                if (m_Aspect > 0f)
                    return m_Aspect;
                Rect r = pixelRect;
                return r.height > 0f ? r.width / r.height : 1f;
            }
            set => m_Aspect = value;
        }

        public void ResetAspect() => m_Aspect = -1f;

        // Half the height and width of the view at one unit in front of the camera (perspective),
        // or of the whole view (orthographic).
        private Vector2 HalfExtents()
        {
            float halfHeight = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(halfHeight * aspect, halfHeight);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 half = HalfExtents();
            float scale = orthographic ? 1f : (local.z != 0f ? 1f / local.z : 0f);
            return new Vector3(0.5f + 0.5f * local.x * scale / half.x, 0.5f + 0.5f * local.y * scale / half.y, local.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector2 half = HalfExtents();
            float scale = orthographic ? 1f : position.z;
            Vector3 local = new Vector3((position.x - 0.5f) * 2f * half.x * scale, (position.y - 0.5f) * 2f * half.y * scale, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            Rect r = pixelRect;
            return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z);
        }

        // A ray from the near plane through the viewport point.
        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 origin = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 direction = orthographic ? transform.rotation * Vector3.forward : origin - transform.position;
            return new Ray(origin, direction);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Rect r = pixelRect;
            return ViewportPointToRay(new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, position.z));
        }
    }
}
