/*
 * Orbits a camera around a target. The scroll wheel changes the distance, and horizontal mouse
 * drag rotates around the target. FindNewPos then keeps the camera at that distance on the ground
 * plane and tilts it up by the incline angle. SetTarget and OnEnable reset it to the default
 * distance and starting angle.
 */
using UnityEngine;

public class PreviewCamera : MonoBehaviour
{
    Camera m_camera;
    MouseDragHelper m_mouseDrag;
    Transform m_target;

    public bool  zoomEnabled    = true;
    public float zoomScale      = 20f;
    public float zoomMax        = 200f;
    public float zoomDefault    = 10f;
    public float m_inclineAngle = 30f;
    public float m_startingRotation = 45f;
    public float rotateScale = 0.5f;

    private float m_distance    = 10f;

    #region Unity Methods

    // Use this for initialization
    void Awake()
    {
        m_camera = GetComponent<Camera>();
        m_mouseDrag = MouseDragHelper.Create(gameObject, false);
        m_distance = zoomDefault;
    }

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
                float zoom = Input.GetAxis("Mouse ScrollWheel");
                if(zoom != 0.0f)
                {
                    m_distance -= zoom * zoomScale;
                    // Example: a scroll of 0.1 with zoomScale 20 moves the camera 2 units closer.
                    // The distance always stays between 5 and zoomMax.
                    m_distance = Mathf.Clamp(m_distance, 5f, zoomMax);
                }
            }
        }

        if (m_target != null)
        {
            transform.LookAt(m_target);

            if(m_mouseDrag != null)
            { 
                Vector2 delta = m_mouseDrag.Delta;
                if (delta.x != 0.0f)
                {
                    transform.RotateAround(m_target.position, Vector3.up, delta.x * rotateScale);
                }
            }
        }

        FindNewPos();
    }

    #endregion

    #region Public Interface

    public void SetTarget(Transform target)
    {
        m_target = target;
        ResetCamera();
    }

    public void SetOffset(Vector3 offset)
    {
        if (m_target == null)
            return;

        // This moves the target object itself, so inside AbilityWindow it shifts the character.
        m_target.position = m_target.position + offset;
    }

    #endregion
    
    #region Private Methods

    void FindNewPos()
    {
        if (m_target != null)
        {
            Vector3 target = m_target.position;
            Vector3 currentPos = transform.position;
            target.y = 0.0f;
            currentPos.y = 0.0f;
            // This ground-plane direction keeps the current orbit angle while the distance is
            // reapplied.
            Vector3 dir = (currentPos - target).normalized;

            transform.position = target + dir * m_distance;
            transform.LookAt(target);
            transform.RotateAround(m_target.position, transform.right, m_inclineAngle);

        }
    }

    void ResetCamera()
    {
        m_distance = zoomDefault;
        if (m_target != null)
        {
            Vector3 target = m_target.position;
            target.y = 0.0f;
            // Starts in front of the target, then turns around it by m_startingRotation, which
            // defaults to 45 degrees.
            Vector3 dir = m_target.forward;

            transform.position = target + dir * m_distance;
            transform.LookAt(target);
            transform.RotateAround(m_target.position, transform.right, m_inclineAngle);
            transform.RotateAround(m_target.position, transform.up, m_startingRotation);
        }
    }

    #endregion
}
