/*
 * Moves a Rigidbody along a ballistic arc toward a fixed point using its own gravity force, and
 * fires callbacks once a precomputed flight time has passed. StartBallistic keeps real gravity and
 * solves for the launch velocity from an angle. StartBallisticVariG fixes speed and angle and
 * instead solves for the gravity that lands the arc on the target. Both add a Rigidbody and helper
 * when missing, set the velocity, turn off built-in gravity and arm the timers through Go. Update
 * counts combat time, fires each callback once, stops the body near the target and follows the
 * combat pause state, while FixedUpdate applies m_gravity.
 */
using System;
using UnityEngine;
using j;

// Provides functions to add trajectory to normal unity gameobjects & fire events when they reach their target.
public class TrajectoryHelper : MonoBehaviour
{
    // Standard Delegates
    private Action<Vector3, int> m_approachCallback = null;
    /// <summary>
    /// Receives m_param and m_param2 unchanged; the approach callback receives the same pair.
    /// </summary>
    private Action<Vector3, int> m_completedCallback = null;
    private Vector3 m_param;
    private int m_param2;

    // Parabolic Movement Variables
    private Rigidbody m_rigidbody;
    /// <summary>
    /// Combat-time seconds from Go until the completed callback fires.
    /// </summary>
    private float m_costTime = 0.0f;
    /// <summary>
    /// Set only through Approach; StartBallisticVariG never calls it.
    /// </summary>
    private float m_approachTime = 0.0f;
    private float m_elapsedTime = 0.0f;
    private bool m_approachFired = false;
    private bool m_hitFired = false;

	// Pausing constraint
    private bool m_paused = false;
    /// <summary>
    /// Velocities captured at pause so OnUnpause can restore motion after the body was made
    /// kinematic.
    /// </summary>
    private Vector3 m_savedVelocity = Vector3.zero;
    private Vector3 m_savedAngularVelocity = Vector3.zero;

	// OBJECT TARGET WHEN WE HIT CORRECTLY
	Vector3 m_targetPos = Vector3.zero;
	/// <summary>
	/// Compared against squared distance, so the stop zone is a radius of 1 unit.
	/// </summary>
	float m_hitMarginSquared = 1f;

	// Gravity override
	private Vector3 m_gravity = Physics.gravity;

    /// <summary>
    /// Launch speed comes from the range formula v = sqrt(R·g / sin 2θ). Example: a target 10 units
    /// away at the same height with angle 45 gives speed sqrt(10·9.81/1) ≈ 9.9 along a 45°
    /// direction. That is a horizontal speed of about 7.0, so costTime = 10/7.0 ≈ 1.43 s.
    /// </summary>
    public static Vector3 CalcBallisticVelocity(Transform origin, Vector3 targetPos, float angle, out float costTime)
    {
        Vector3 dir = targetPos - origin.position; // Get Target Direction

        // Ignore the vertical distance, but keep the height difference for the correction below
        float Y = dir.y;
        dir.y = 0f;
        float dirMag = dir.magnitude;

        // We use radians for calculation
        float rads = angle * Mathf.Deg2Rad;

        // Raise the direction to the launch angle and correct the distance for the height difference
        dir.y = (dirMag * Mathf.Tan(rads));
        // A target Y above the origin lengthens the effective range by Y/tan θ. Angle must be
        // strictly between 0 and 90 degrees, because at 0 the tangent is zero and this division
        // gives infinity.
        dirMag += Y / Mathf.Tan(rads);

        // Get the velocity as a magnitude
        float speed = Mathf.Sqrt(Mathf.Abs(dirMag * Physics.gravity.magnitude / Mathf.Sin(2f * rads)));

        // Conjure the velocity, now that we have angle & speed
        Vector3 launchVelocity = speed * dir.normalized;

        // Flight time is horizontal distance divided by horizontal launch speed; gravity never
        // changes the horizontal component.
        costTime = Mathf.Sqrt( ((dir.x * dir.x) + (dir.z * dir.z)) / ((launchVelocity.x * launchVelocity.x) + (launchVelocity.z * launchVelocity.z)) );

		return launchVelocity;
    }

	public static float CalcGravity(float distance, float angle, float speed, out float costTime)
	{
		float retVal = 0.0f;

		// The range formula solved for g: g = v² sin 2θ / d. Example: d 20, θ 45, v 10 gives g 5
		// and a flight time of 2·10·0.707/5 ≈ 2.83 s. At θ 0, g is 0 and time is d/v. The d here
		// is straight-line distance, height included.
		retVal = speed * speed * Mathf.Sin(2 * angle * Mathf.Deg2Rad) / distance;

		if (angle > 0)
			costTime = 2 * speed * Mathf.Sin(angle * Mathf.Deg2Rad) / retVal;
		else
			costTime = distance / speed;

		return retVal;
	}

	public static void StartBallisticVariG(GameObject obj, Vector3 targetPos, float angle, float speed, Action<Vector3, int> completedCallback, Vector3 param, int param2)
	{
		// Properties
		Rigidbody body = obj.GetComponent<Rigidbody>();
		if (body == null)
			body = obj.AddComponent<Rigidbody>();

		TrajectoryHelper helper = obj.GetComponent<TrajectoryHelper>();
		if( helper == null)
			helper = obj.AddComponent<TrajectoryHelper>();
		
		helper.m_rigidbody = obj.GetComponent<Rigidbody>();

		// Calc Angles
		float lAngle = Mathf.Clamp(angle, 0f, 80f);

		helper.m_targetPos = targetPos;

		Vector3 targetDir = targetPos - obj.transform.position;
		float distance = targetDir.magnitude;
		Vector3 axis = Vector3.Cross(targetDir, Vector3.up);
		// Rotates the unit target direction by lAngle about an axis perpendicular to both it and
		// up, tilting the aim within the vertical plane through the target.
		Vector3 forward = Quaternion.AngleAxis(lAngle, axis) * targetDir.normalized;
		Vector3 force = forward * speed;
		
		// Fix gravity
		float fTime = 0.0f;
		float gravity = CalcGravity(distance, lAngle, speed, out fTime);

		helper.m_gravity = new Vector3(0.0f, -gravity, 0.0f);

		helper.m_rigidbody.velocity = force;		
		helper.m_rigidbody.angularVelocity = Vector3.zero;
		// Built-in gravity is off, so the only downward pull is the m_gravity that FixedUpdate
		// adds.
		helper.m_rigidbody.useGravity = false;		
		helper.m_rigidbody.isKinematic = false;

		// Set GO Callback
		helper.m_param = param;
		helper.m_param2 = param2;

		// Go runs before UpdateRotation so the object faces the new velocity at once; if combat is
		// paused, Go zeroes the velocity and rotation is skipped.
		helper.Go(fTime, completedCallback);
		helper.UpdateRotation();
	}

	public static void StartBallistic(GameObject obj, Vector3 targetPos, float angle, float approachAheadTime, Action<Vector3, int> approachCallback, Action<Vector3, int> completedCallback, Vector3 param, int param2)
    {
        // Properties
        Rigidbody body = obj.GetComponent<Rigidbody>();
        if (body == null)
            body = obj.AddComponent<Rigidbody>();   

        TrajectoryHelper helper = obj.GetComponent<TrajectoryHelper>();
        if (helper == null)
            helper = obj.AddComponent<TrajectoryHelper>();

        helper.m_rigidbody = obj.GetComponent<Rigidbody>();

        float costTime;
        helper.m_gravity = Physics.gravity;
        helper.m_rigidbody.velocity = CalcBallisticVelocity(obj.transform, targetPos, angle, out costTime);
        helper.m_rigidbody.angularVelocity = Vector3.zero;
		helper.m_rigidbody.useGravity = false;		
        helper.m_rigidbody.isKinematic = false;

		// Set GO Callback
		helper.m_param = param;
		helper.m_param2 = param2;

        // Approach fires approachAheadTime before the hit, floored at 0. Example: costTime 1.43
        // with ahead 0.5 gives 0.93; with ahead 2 it fires on the first Update.
        float approachCostTime = Mathf.Max(0f, costTime - approachAheadTime);
        helper.Approach(approachCostTime, approachCallback);
        helper.Go(costTime, completedCallback);
        helper.UpdateRotation();
    }

    public void Approach(float costTime, Action<Vector3, int> approachCallback)
    {
        m_approachCallback = approachCallback;
        m_approachTime = costTime;
    }

    public void Go(float costTime, Action<Vector3, int> completedCallback)
    {
        m_completedCallback = completedCallback;
        m_costTime = costTime;
        m_elapsedTime = 0.0f;
        m_approachFired = false;
        m_hitFired = false;

        // Pauses immediately if combat is already paused, saving the velocity that was just set.
        if (CombatTimebase.Instance.CombatPaused)
            OnPause();
    }

    private void FireApproach()
    {
        if (!m_approachFired)
        {
            if (m_approachCallback != null)
                m_approachCallback(m_param, m_param2);

            m_approachFired = true;
        }
    }

    private void FireHit()
    {
        if (!m_hitFired)
        {
            if (m_completedCallback != null)
                m_completedCallback(m_param, m_param2);

            m_hitFired = true;
        }
    }

	void OnDrawGizmos()
	{
		Gizmos.color = Color.green;
		Gizmos.DrawSphere(m_targetPos, 0.8f);

		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere(transform.position, 0.8f);
	}

    void Update()
    {
        if (m_rigidbody == null)
            return;

        UpdateRotation();

        m_elapsedTime += CombatTimebase.Instance.DeltaTime;
        // Hit is checked before approach, so when both times pass in the same frame the completed
        // callback runs first.
        if (m_elapsedTime >= m_costTime)
            FireHit();
        if (m_elapsedTime >= m_approachTime)
            FireApproach();
		
		// Inside the margin the body is frozen, made kinematic and left without gravity. Saved
		// velocities are cleared too, so a later unpause restores zero motion. The completed
		// callback still waits for the elapsed time.
		if (!m_hitFired && (m_targetPos - transform.position).sqrMagnitude <= m_hitMarginSquared)
		{
			m_savedVelocity = Vector3.zero;
			m_savedAngularVelocity = Vector3.zero;
			m_rigidbody.velocity = Vector3.zero;
			m_rigidbody.angularVelocity = Vector3.zero;
			m_rigidbody.isKinematic = true;

			m_gravity = Vector3.zero;
		}

        // The pause state is polled every frame, and each transition between paused and unpaused
        // is handled once.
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
    }

	void FixedUpdate()
	{
		// AddForce defaults to ForceMode.Force, so the resulting acceleration equals m_gravity
		// only when the body's mass is 1.
		if (m_rigidbody != null)			
			m_rigidbody.AddForce( m_gravity );
	}

    void UpdateRotation()
    {
        if (m_rigidbody == null)
        {
			Debug.Log( StringTable.Get(66580) );
            return;
        }

        // We can not update the velocity, we need it for resume...
        if (!CombatTimebase.Instance.CombatPaused)

            if (m_rigidbody.velocity != Vector3.zero)
                transform.rotation = Quaternion.LookRotation(m_rigidbody.velocity); 
    }

    public void OnPause()
    {
        m_savedVelocity = m_rigidbody.velocity;
        m_savedAngularVelocity = m_rigidbody.angularVelocity;

        m_rigidbody.velocity = Vector3.zero;
        m_rigidbody.angularVelocity = Vector3.zero;
        m_rigidbody.isKinematic = true;

        m_paused = true;
    }

    public void OnUnpause()
    {
        // Velocity is restored only after a real pause, so a call while unpaused leaves motion
        // unchanged.
        if (m_paused)
        {
            m_rigidbody.velocity = m_savedVelocity;
            m_rigidbody.angularVelocity = m_savedAngularVelocity;
            m_rigidbody.isKinematic = false;
        }

        m_paused = false;
    }
}
