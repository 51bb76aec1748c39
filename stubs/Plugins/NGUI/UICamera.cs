// Stands in for NGUI's UICamera: marks a camera that draws UI and takes touches. It keeps the list of
// UI cameras, tells listeners when the screen size changes, and finds whether a screen point falls on
// a widget that takes touches (a button, toggle, trigger, listener or drag handle) on a layer it serves.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public delegate void OnScreenResize();

    public static List<UICamera> list = new List<UICamera>();

    public static OnScreenResize onScreenResize;

    /// <summary>Where in the world the last touch that hit the UI landed.</summary>
    public static Vector3 lastWorldPosition = Vector3.zero;

    /// <summary>Layers whose widgets take this camera's touches.</summary>
    public LayerMask eventReceiverMask = -1;

    /// <summary>How far touches reach; 0 or less for the camera's whole depth.</summary>
    public float rangeDistance = -1f;

    private Camera mCam;

    private static int mLastWidth;

    private static int mLastHeight;

    public Camera cachedCamera
    {
        get
        {
            if (mCam == null)
            {
                mCam = GetComponent<Camera>();
            }
            return mCam;
        }
    }

    /// <summary>The camera of the first UI camera.</summary>
    public static Camera mainCamera
    {
        get { return list.Count > 0 ? list[0].cachedCamera : null; }
    }

    private void Awake()
    {
        mLastWidth = Screen.width;
        mLastHeight = Screen.height;
    }

    private void OnEnable()
    {
        list.Add(this);
    }

    private void OnDisable()
    {
        list.Remove(this);
    }

    private void Update()
    {
        if (this != list[0])
        {
            return;
        }
        if (Screen.width != mLastWidth || Screen.height != mLastHeight)
        {
            mLastWidth = Screen.width;
            mLastHeight = Screen.height;
            if (onScreenResize != null)
            {
                onScreenResize();
            }
        }
    }

    /// <summary>The UI camera that draws the layer, or null.</summary>
    public static UICamera FindCameraForLayer(int layer)
    {
        int mask = 1 << layer;
        foreach (UICamera uc in list)
        {
            Camera cam = uc.cachedCamera;
            if (cam != null && (cam.cullingMask & mask) != 0)
            {
                return uc;
            }
        }
        return null;
    }

    /// <summary>
    /// True when the screen point falls inside a shown widget that takes touches; lastWorldPosition then
    /// tells where.
    /// </summary>
    public static bool Raycast(Vector3 inPos)
    {
        foreach (UICamera uc in list)
        {
            Camera cam = uc.cachedCamera;
            if (cam == null || !uc.enabled)
            {
                continue;
            }
            int mask = cam.cullingMask & (int)uc.eventReceiverMask;
            foreach (UIWidget w in Object.FindObjectsOfType<UIWidget>())
            {
                GameObject go = w.gameObject;
                if ((mask & (1 << go.layer)) == 0 || !w.isVisible || !TakesTouches(go))
                {
                    continue;
                }
                Transform t = w.transform;
                Vector3 a = cam.WorldToScreenPoint(t.TransformPoint(new Vector3(-w.width * 0.5f, -w.height * 0.5f, 0f)));
                Vector3 b = cam.WorldToScreenPoint(t.TransformPoint(new Vector3(w.width * 0.5f, w.height * 0.5f, 0f)));
                if (inPos.x >= Mathf.Min(a.x, b.x) && inPos.x <= Mathf.Max(a.x, b.x) && inPos.y >= Mathf.Min(a.y, b.y) && inPos.y <= Mathf.Max(a.y, b.y))
                {
                    float fx = b.x != a.x ? (inPos.x - a.x) / (b.x - a.x) : 0.5f;
                    float fy = b.y != a.y ? (inPos.y - a.y) / (b.y - a.y) : 0.5f;
                    lastWorldPosition = t.TransformPoint(new Vector3((fx - 0.5f) * w.width, (fy - 0.5f) * w.height, 0f));
                    return true;
                }
            }
        }
        return false;
    }

    private static bool TakesTouches(GameObject go)
    {
        return go.GetComponent<UIButton>() != null || go.GetComponent<UIToggle>() != null || go.GetComponent<UIEventTrigger>() != null
            || go.GetComponent<UIEventListener>() != null || go.GetComponent<UIDragScrollView>() != null;
    }
}
