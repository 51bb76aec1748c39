/*
 * Turns a press on the hero group preview into a position normalized to the texture and forwards
 * it with the press state to HeroGroupViewer. The local origin is treated as the texture's centre,
 * which maps to (0.5, 0.5).
 */
using UnityEngine;

public class UI3DHeroGroupTouchPad : MonoBehaviour
{
    public UITexture texture;

    /// <summary>
    /// Falls back to a UITexture on the same object when none is assigned. Without one, presses are
    /// ignored.
    /// </summary>
    void Start()
    {
        if (texture == null)
        {
            texture = GetComponent<UITexture>();
        }
    }

    void OnPress(bool isPressed)
    {
        if (texture == null)
        {
            return;
        }
        Vector3 localPos = transform.InverseTransformPoint(UICamera.lastWorldPosition);
        Vector2 screenSize = texture.localSize;
        // Offsets are measured from the local origin. For example, a 200x100 texture pressed at
        // local (50, -25) gives (0.75, 0.25).
        Vector2 normPos = new Vector2(0.5f + localPos.x / screenSize.x, 0.5f + localPos.y / screenSize.y);
        HeroGroupViewer.Instance.HandleOnPress(isPressed, normPos);
    }
}
