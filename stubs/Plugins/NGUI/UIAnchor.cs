// Stands in for NGUI's UIAnchor and UIViewport. The anchor keeps its object at its place plus
// pixelOffset, applying it when enabled and then turning itself off. The viewport fits a camera's
// screen rectangle between two UI transforms (as the source camera sees them).
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
    public Vector2 pixelOffset = Vector2.zero;

    private bool mHasBase;

    private Vector3 mBase;

    private void Update()
    {
        Transform t = transform;
        if (!mHasBase)
        {
            mHasBase = true;
            mBase = t.localPosition - new Vector3(pixelOffset.x, pixelOffset.y, 0f);
        }
        t.localPosition = mBase + new Vector3(pixelOffset.x, pixelOffset.y, 0f);
        enabled = false;
    }
}

public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;

    public Transform topLeft;

    public Transform bottomRight;

    /// <summary>Orthographic size of the camera when its rectangle is the whole screen.</summary>
    public float fullSize = 1f;

    private Camera mCam;

    private void LateUpdate()
    {
        if (mCam == null)
        {
            mCam = GetComponent<Camera>();
        }
        if (mCam == null || sourceCamera == null || topLeft == null || bottomRight == null || Screen.width <= 0 || Screen.height <= 0)
        {
            return;
        }
        Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
        Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);
        Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height, (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
        mCam.rect = rect;
        mCam.orthographicSize = fullSize * rect.height;
    }
}
