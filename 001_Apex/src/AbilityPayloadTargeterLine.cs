/*
 * Sweeps a moving marker in a straight horizontal line, starting at the owner's commander point
 * and heading toward the primary target. The marker and its attached target effect exist only for
 * commanders. The marker is moved every Update until it has travelled far enough; the effect is
 * then ended, and the targeter stays unfinished until that effect reports done. OnComplete ends
 * the effect and destroys the marker.
 */
using UnityEngine;

public class AbilityPayloadTargeterLine : AbilityPayloadTargeter
{
    private Vector3 m_sourcePoint;
    private Vector3 m_dir;
    private GameObject m_obj;
    private FXAnimCtrl m_anim;
    private bool m_collided;

    /// <summary>
    /// Compared against a squared distance, so this is 1000 units of travel: about 16.7 seconds at
    /// 60 units per second.
    /// </summary>
    private float m_targeterLength = 1000000;
    private float m_targeterWidth = 4f;
    private float m_targeterSpeed = 60f;

    public AbilityPayloadTargeterLine(PayloadInfo info, Transform worldTarget)
        : base(info, worldTarget)
    {
        // Unlike the base class, this targeter starts unfinished and is completed by Update.
        m_done = false;
        m_sourcePoint = m_info.Owner.ICO_CommanderTargetPoint.position;
        // Needs a non-null primary target, because the direction is taken from it.
        m_dir = m_info.PrimaryTarget.ICO_CommanderTargetPoint.position - m_sourcePoint;
        m_dir.Normalize();
        // The vector is normalised before y is zeroed, so a slope shortens it. For example, (0.6,
        // 0.8, 0) becomes (0.6, 0, 0), which moves the marker at 36 units per second instead of
        // 60.
        m_dir.y = 0;

        // Only commanders create the moving marker, and only they drive and stop it in Update;
        // a soldier's targeter has no marker to wait for.
        m_collided = !m_info.Soldier.IASQ_IsCommander;
        if (m_info.Soldier.IASQ_IsCommander)
        {
            m_obj = new GameObject("AbilityPayloadTargeterLine");
            m_obj.transform.position = m_sourcePoint;
            m_obj.transform.rotation = Quaternion.LookRotation(m_dir);
        }
    }

    public override void Update()
    {
        if (m_info.Soldier.IASQ_IsCommander)
        {
            if (!m_done)
            {
                // Advances by direction times the combat timebase delta times speed, so the pace
                // follows combat time.
                Vector3 move = m_dir * CombatTimebase.Instance.DeltaTime * m_targeterSpeed;
                m_obj.transform.position += move;

                if ((m_obj.transform.position - m_sourcePoint).sqrMagnitude >= m_targeterLength)
                {
                    m_collided = true;
                    StopFX();
                }
            }
        }

        // For a soldier there is no animation to wait for, so IsFXDone returns true and the first
        // Update finishes the targeter.
        if (m_collided && !m_done)
        {
            if (IsFXDone())
            {
                m_done = true;
            }
        }

    }

    public override Vector3 GetAttackDirection()
    {
        return m_dir;
    }

    public override Transform GetCurrentTargetLocation()
    {
        if (m_obj != null)
            return m_obj.transform;
        // Without a marker this creates one empty GameObject once and reuses it; it is destroyed in OnComplete.
        m_obj = new GameObject();
        return m_obj.transform;
    }

    /// <summary>
    /// Only commanders attach the effect to the marker, so it moves with the marker. m_anim is
    /// captured here because the stop and done checks use it.
    /// </summary>
    public override void FireFX()
    {
        if (m_info.Soldier.IASQ_IsCommander)
        {
            if (!string.IsNullOrEmpty(m_info.PayloadData.FXPack.TargetFX))
            {
                m_fx = FXMgr.PlayFX(m_info.PayloadData.FXPack.TargetFX, m_obj.transform, new Vector3(0, 0, 0), new Quaternion());
                if (m_fx != null)
                {
                    NGUITools.SetLayer(m_fx.GameObject, m_info.Soldier.IASQ_GameObject.layer);
                    m_anim = m_fx.GameObject.GetComponent<FXAnimCtrl>();
                }
            }
        }

    }

    /// <summary>
    /// Runs the base effect cleanup, then destroys whichever marker exists, whether it came from
    /// the constructor or from GetCurrentTargetLocation.
    /// </summary>
    public override void OnComplete()
    {
        base.OnComplete();
        if (m_obj != null)
        {
            Object.Destroy(m_obj);
            m_obj = null;
        }
    }

    private void StopFX()
    {
        if (m_anim != null)
        {
            m_anim.EndFX();
        }
    }

    /// <summary>
    /// An effect without FXAnimCtrl, or no effect at all, counts as done immediately.
    /// </summary>
    private bool IsFXDone()
    {
        if (m_anim != null)
        {
            return m_anim.Done;
        }

        return true;
    }
}
