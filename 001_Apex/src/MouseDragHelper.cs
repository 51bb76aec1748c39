/*
 * Turns left-mouse drags into a per-frame screen-space movement, read through Delta, counted only
 * while the LeftControl key state matches modifierKey. Create reuses or adds the component on an
 * object and sets that flag.
 */
using UnityEngine;

public class MouseDragHelper : MonoBehaviour
{
    public bool modifierKey = false;

    public static MouseDragHelper Create(GameObject obj, bool modifierKey)
    {
        MouseDragHelper mouseDragHelper = obj.GetComponent<MouseDragHelper>();
        if (mouseDragHelper == null)
        {
            mouseDragHelper = obj.AddComponent<MouseDragHelper>();
        }

        mouseDragHelper.modifierKey = modifierKey;
        return mouseDragHelper;
    }

    bool m_dragging = false;
    Vector3 m_lastPosition;
    Vector2 m_delta;
    public Vector2 Delta
    {
        get { return m_delta; }
    }

    void Update()
    {
        m_delta = Vector2.zero;

        // With modifierKey true, drags count only while LeftControl is held, and releasing the key
        // cancels any drag in progress.
        if (modifierKey != Input.GetKey(KeyCode.LeftControl))
        {
            m_dragging = false;
            return;
        }

        // The press frame only records the start point, so the first nonzero delta comes one frame
        // later.
        if (m_dragging)
        {
            Vector3 pos = Input.mousePosition - m_lastPosition;
            m_lastPosition = Input.mousePosition;
            m_delta.x += pos.x;
            m_delta.y += pos.y;
        }

        if (Input.GetMouseButtonDown(0))
        {
            m_lastPosition = Input.mousePosition;
            m_dragging = true;
        }
        else if (Input.GetMouseButtonUp(0))
        {
            m_dragging = false;
        }
    }
}
