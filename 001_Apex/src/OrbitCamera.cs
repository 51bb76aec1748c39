/*
 * Keeps the camera aimed at target and orbits it using the drag delta from a MouseDragHelper it
 * attaches to itself, so orbiting only works while LeftControl is held. Optional mouse-wheel zoom
 * changes the field of view within set bounds. Enabling the component restores the position saved
 * in Awake and, with zoom on, the default field of view.
 */
using UnityEngine;

public class OrbitCamera : MonoBehaviour
{
    public Transform target;
    public bool orbitXEnabled = true;
    public bool orbitYEnabled = false;
    public float orbitScale = 0.5f;

    public bool zoomEnabled = false;
    public float zoomScale = 30f;
    public float zoomFovMin = 10;
    public float zoomFovMax = 90;
    public float zoomFovDefault = 60;

    Camera m_camera;
    Vector3 m_originalPosition;
    MouseDragHelper m_mouseDrag;

    void Awake()
    {
        m_camera = GetComponent<Camera>();
        m_originalPosition = transform.position;

        m_mouseDrag = MouseDragHelper.Create(gameObject, true);
    }

    void OnEnable()
    {
        if (zoomEnabled)
        {
            if (m_camera != null)
            {
                m_camera.fieldOfView = zoomFovDefault;
            }
        }

        transform.position = m_originalPosition;
    }

    void Update()
    {
        if (zoomEnabled && m_camera != null)
        {
            float mouseWheelDelta = Input.GetAxis("Mouse ScrollWheel");
            if (mouseWheelDelta != 0)
            {
                // Scrolling up zooms in: a wheel delta of 0.1 with zoomScale 30 narrows the view
                // by 3 degrees, for example from 60 to 57.
                float fov = m_camera.fieldOfView - mouseWheelDelta * zoomScale;
                fov = Mathf.Clamp(fov, zoomFovMin, zoomFovMax);
                m_camera.fieldOfView = fov;
            }
        }

        if (target != null)
        {
            transform.LookAt(target);

            if (m_mouseDrag != null)
            {
                Vector2 dragDelta = m_mouseDrag.Delta;
                if (orbitXEnabled && dragDelta.x != 0)
                {
                    transform.RotateAround(target.position, Vector3.up, dragDelta.x * orbitScale);
                }

                if (orbitYEnabled && dragDelta.y != 0)
                {
                    // Vertical drags tilt around the camera's own right axis through the target.
                    transform.RotateAround(target.position, transform.right, dragDelta.y * orbitScale);
                }
            }
        }
    }
}
