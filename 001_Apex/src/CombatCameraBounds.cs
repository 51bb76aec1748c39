/*
 * Once per scene, hands the world-space rectangle of this object's box collider to the combat
 * camera as either its normal or its deploy movement limits. It then deactivates itself.
 */
using UnityEngine;

/// <summary>
/// Combat camera bounds.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class CombatCameraBounds : MonoBehaviour
{
    public enum BoundsType
    {
        Normal,
        Deploy,
    }
    public BoundsType m_boundsType = BoundsType.Normal;

    private Collider m_collider = null;

    private void Awake()
    {
        m_collider = GetComponent<Collider>();
    }

    // Use this for initialization
	private void Start()
	{
	}
	
	// Update is called once per frame
	private void Update() 
    {
        if (m_collider == null)
        {
            Debug.LogError(DebugConstants.MissingColliderError);
            gameObject.SetActive(false);
            return;
        }

        CombatCameraControl camControl = CombatCameraControl.Instance;
        // Until the camera singleton exists, this check repeats every frame.
        if (camControl != null)
        {
            Vector3 center = m_collider.bounds.center;
            Vector3 halfExtents = m_collider.bounds.size / 2.0f;
            // The bounds are flattened onto the XZ plane. A center of (10,_,20) with size (4,_,6)
            // gives corners (8,0,17) and (12,0,23).
            Vector3 topLeft = new Vector3(center.x - halfExtents.x, 0.0f, center.z - halfExtents.z);
            Vector3 bottomRight = new Vector3(center.x + halfExtents.x, 0.0f, center.z + halfExtents.z);

            if (m_boundsType == BoundsType.Normal)
            {
                camControl.SetNormalBounds(topLeft, bottomRight);
            }
            else
            {
                camControl.SetDeployBounds(topLeft, bottomRight);
            }

            // Deactivating stops Update, so the bounds are sent only once.
            gameObject.SetActive(false);
        }
	}
}
