/*
 * Orbits the camera around a target set through SetTarget. Each Update applies scroll-wheel zoom
 * to m_distance. FreeCameraRotation then places the camera at that distance from the target on the
 * ground plane, in its current horizontal direction, and tilts it up by m_angle around the target.
 * Without a target, only the zoom value changes.
 */
using UnityEngine;

public class PaperDollCamera : MonoBehaviour
{
    public bool orbitXEnabled = true;
    public bool orbitYEnabled = false;
    public float orbitScale = 0.5f;
    public bool zoomEnabled = true;
    public float zoomScale = 20.0f;
    public float zoomMax = 200.0f;
    public float zoomDefault = 10.0f;

    private Camera m_camera;
    private MouseDragHelper m_mouseDrag;
    private Transform m_target;
    private float m_distance = 10.0f;
    private float m_angle = 30.0f;

    void Awake()
    {
        m_camera = GetComponent<Camera>();
        m_distance = zoomDefault;
    }

    // Do this when the camera is enabled
    void OnEnable()
    {
        ResetCamera();
    }


    void Update()
    {
        if (zoomEnabled)
        {
            if (m_camera != null)
            {
                var zoomAxis = Input.GetAxis("Mouse ScrollWheel");

                if (zoomAxis != 0.0f)
                {
                    // A scroll of 0.1 with zoomScale 20 moves the camera 2 units closer, for
                    // example from 10 to 8; the result is kept between 5 and zoomMax.
                    m_distance -= zoomAxis * zoomScale;
                    m_distance = Mathf.Clamp(m_distance, 5.0f, zoomMax);
                }
            }
        }

        if (m_target != null)
        {
            transform.LookAt(m_target);
        }

        FreeCameraRotation();
    }

    public void SetTarget(Transform target)
    {
        m_target = target;
    }

    void FreeCameraRotation()
    {
        if (m_target != null)
        {
            Vector3 m_currentPos = m_target.position;
            Vector3 cameraPos = transform.position;

            // Both points are flattened every frame, so the previous frame's tilt is discarded and
            // the angle does not build up.
            m_currentPos.y = 0.0f;
            cameraPos.y = 0.0f;
           
            Vector3 direction = (cameraPos - m_currentPos).normalized;

            transform.position = m_currentPos + (direction * m_distance); 
            transform.LookAt(m_currentPos);
            transform.RotateAround(m_target.position, transform.right, m_angle);
        }
    }

    private void ResetCamera()
    {
        // Does nothing while no target is set, as on a first enable before SetTarget has run;
        // otherwise it puts the camera zoomDefault in front of the target along its forward axis.
        if (m_target != null)
        {
            // Offset to keep some distance to the unit so the camera has some space to swoop around in
            m_distance = zoomDefault;
            Vector3 currentPos = m_target.position;
            currentPos.y = 0.0f;
            Vector3 direction = m_target.forward;
            transform.position = currentPos + (direction * m_distance);
            transform.LookAt(currentPos);
            transform.RotateAround(m_target.position, transform.right, m_angle);
        }
    }
}
