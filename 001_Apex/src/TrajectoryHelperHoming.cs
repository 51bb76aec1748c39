using System;
using UnityEngine;
using j;

/*
 * Provides an easy means to attach straight-line movement to projectiles, which will track a target's position.
 * 
 * Permanently attaches to an object until it is done; does't add/remove the script after completion, so it's good
 * to use on projectiles which are pooled.
 */

// Provides functions to add trajectory to normal unity gameobjects & fire events when they reach their target.
public class TrajectoryHelperHoming : MonoBehaviour
{
    // Standard Delegate
    private Action<Vector3, int> m_completedCallback = null;
    private Vector3 m_param;
    private int m_param2;

    // Trajectory movement variables
    private Transform m_target;
    private float m_speed = 0.0f;
    private bool m_hitFired = false;

    // Pausing constraint
    private bool m_paused = false;

    /// <summary>
    /// Reuses an existing component, so pooled projectiles keep one instance across launches.
    /// </summary>
    public static void StartHoming(GameObject obj, Transform target, float speed, Action<Vector3, int> completedCallback, Vector3 param, int param2)
    {
        // Load
        TrajectoryHelperHoming helper = obj.GetComponent<TrajectoryHelperHoming>();
        if (helper == null)
            helper = obj.AddComponent<TrajectoryHelperHoming>();

        // Trajectory movement variables
        helper.m_target = target;
        helper.m_speed = speed;

        // Set GO Callback
        helper.m_param = param;
        helper.m_param2 = param2;

        helper.Go(completedCallback);
    }

    public void Go(Action<Vector3, int> completedCallback)
    {
        m_completedCallback = completedCallback;
        m_hitFired = false;

        // Go subscribes to the pause events and only FireHit or OnDestroy unsubscribes. Calling Go
        // again before a hit adds a second subscription.
        CombatTimebase.Instance.OnPause += OnPause;
        CombatTimebase.Instance.OnUnpause += OnUnpause;

        if (CombatTimebase.Instance.CombatPaused)
            OnPause();
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawSphere(m_target.position, 0.8f);

        Gizmos.color = Color.yellow;
        Gizmos.DrawSphere(transform.position, 0.8f);
    }

    void Update()
    {
        if (!m_paused && !m_hitFired)
        {
            // A destroyed target counts as reached
            if (m_target == null)
            {
                FireHit();
                return;
            }

            // Move
            transform.LookAt(m_target);
            // Moves in a straight line toward the target's current position each frame, scaled by
            // combat time, so it stops when combat time stops.
            transform.position += transform.forward * m_speed * CombatTimebase.Instance.DeltaTime;

            // Check if the target is behind us
            if (IsTargetReached())
                FireHit();      // SUCCESS
        }
    }

    // Checks whether the target is at or behind us
    private bool IsTargetReached()
    {
        // True once the target's local z is zero or negative, that is, level with or behind the
        // forward axis. Overshooting in one frame still counts as a hit.
        if (transform.InverseTransformPoint(m_target.position).z <= 0.0f)
            return true;

        return false;
    }

    // Fires the completed callback once
    private void FireHit()
    {
        if (!m_hitFired)
        {
            if (m_completedCallback != null)
                m_completedCallback(m_param, m_param2);

            CombatTimebase.Instance.OnPause -= OnPause;
            CombatTimebase.Instance.OnUnpause -= OnUnpause;

            m_hitFired = true;
        }
    }

    void OnDestroy()
    {
        // After a hit FireHit has already unsubscribed. InstanceValid is checked so the timebase
        // is not touched while it is being torn down.
        if (!m_hitFired)
        {
            if (CombatTimebase.InstanceValid)
            {
                CombatTimebase.Instance.OnPause -= OnPause;
                CombatTimebase.Instance.OnUnpause -= OnUnpause;
            }
        }
    }

    public void OnPause()
    {
        m_paused = true;
    }

    public void OnUnpause()
    {
        m_paused = false;
    }
}
