using System;
using UnityEngine;
using j;

/*
 * Use Launch() to cast an object into the air (ie, to launch a pod at end-of-mission)...
 * 
 * Isn't tracking, it assumes the landing spot is NOT moving.
 * Can fire an event after it completes its launch.
 */

public class TrajectoryLaunchHelper : MonoBehaviour
{
    // Standard Delegate
    private Action m_completedCallback = null;

    // Cached variables
    private Rigidbody m_rigidbody;
    private BoxCollider m_boxcollider;
    private float m_lastY;
    private bool m_goingDown = false;
    private bool m_targetHit = false;
    private Quaternion m_initialRotation;

    // Pausing constraint
    private bool m_paused = false;
    private Vector3 m_savedVelocity = Vector3.zero;
    private Vector3 m_savedAngularVelocity = Vector3.zero;

    // Gravity override
    private Vector3 m_gravity = Physics.gravity;

    // Launch setup
    public static void Launch(GameObject obj, Vector3 launchVector, float speed, float gravity, Vector3 angularVelocity, float groundHeight, Action completedCallback)
    {
        // Rigidbody needed
        if (obj.GetComponent<Rigidbody>() == null)
            obj.AddComponent<Rigidbody>();

        // Load
        TrajectoryLaunchHelper helper = obj.GetComponent<TrajectoryLaunchHelper>();
        if (helper == null)
            helper = obj.AddComponent<TrajectoryLaunchHelper>();

        // Init
        helper.m_completedCallback = completedCallback;
        helper.m_gravity = new Vector3(0f, -gravity, 0f);
        helper.m_targetHit = false;
        helper.m_initialRotation = obj.transform.rotation;
        helper.m_lastY = helper.gameObject.transform.position.y;
        helper.m_goingDown = false;

        helper.m_rigidbody = obj.GetComponent<Rigidbody>();
        helper.m_rigidbody.velocity = (launchVector.normalized * speed);
        helper.m_rigidbody.angularVelocity = angularVelocity;
        helper.m_rigidbody.isKinematic = false;
        helper.m_rigidbody.useGravity = false;   // Ignore gravity so we can use our own

        // Trigger collider to detect the ground
		BoxCollider boxColl = obj.GetComponent<BoxCollider>();				
		// Only a collider added here is made a trigger, so an existing BoxCollider keeps its own
		// settings.
		if (boxColl == null)
		{
			boxColl = obj.AddComponent<BoxCollider>();
			boxColl.isTrigger = true;
			boxColl.size = new Vector3( 1f, 1f, 1f );
		}

		helper.m_boxcollider = obj.GetComponent<BoxCollider>();

        helper.CheckPaused();
    }

    void OnDrawGizmos()
    {
    }

    private void CheckPaused()
    {
        if (CombatTimebase.Instance.CombatPaused)
            OnPause();
    }

    // This is rather hard coded at the moment, but it should still work for most things
    // It will fail more often if the ground's ridiculously slopey; it's looking at a LAYER and not a tag at the moment!
    void OnTriggerEnter(Collider other)
    {
        // Ground contacts are ignored on the way up, so a launch that starts touching the ground
        // does not land at once.
        if (m_goingDown)
            if (other.gameObject.layer == LayerMask.NameToLayer(StringTable.Get(66683)))
                Land();
    }

    private void Land()
    {
        if (!m_targetHit)
        {
            m_rigidbody.velocity = Vector3.zero;
            m_rigidbody.angularVelocity = Vector3.zero;
            m_rigidbody.isKinematic = true;
            // Landing restores the rotation from launch, undoing the spin from angularVelocity.
            m_rigidbody.transform.rotation = m_initialRotation;
            m_goingDown = false;
            m_lastY = gameObject.transform.position.y;

            if (m_completedCallback != null)
                m_completedCallback();

            m_targetHit = true;
        }
    }

    void Update()
    {
        if (!m_paused)
        { 
            if (CombatTimebase.Instance.CombatPaused)
                OnPause();
        }

        if (m_paused)
        {
            if (!CombatTimebase.Instance.CombatPaused)
                OnUnpause();
        }

        if( !m_goingDown )
		{ 
            // a hack to make sure that we're in the downward direction before sliding into a planet or something.
            if (gameObject.transform.position.y < m_lastY)
                m_goingDown = true;
            m_lastY = gameObject.transform.position.y;
		}
    }

	void FixedUpdate()
	{
        // Add gravity
        if (!m_paused)
            m_rigidbody.AddForce(m_gravity);
	}

    public void OnPause()
    {
        if (m_rigidbody != null)
        {
            m_savedVelocity = m_rigidbody.velocity;
            m_savedAngularVelocity = m_rigidbody.angularVelocity;

            m_rigidbody.velocity = Vector3.zero;
            m_rigidbody.angularVelocity = Vector3.zero;
            m_rigidbody.isKinematic = true;
        }

        m_paused = true;
    }

    /// <summary>
    /// Velocities are restored only if the body was actually paused and has not landed, so stray
    /// unpause calls leave the motion alone and a landed body stays kinematic.
    /// </summary>
    public void OnUnpause()
    {
        if (m_rigidbody != null)
        {
            if (m_paused && !m_targetHit)
            {
                m_rigidbody.velocity = m_savedVelocity;
                m_rigidbody.angularVelocity = m_savedAngularVelocity;
                m_rigidbody.isKinematic = false;
            }
        }

        m_paused = false;
    }
}
