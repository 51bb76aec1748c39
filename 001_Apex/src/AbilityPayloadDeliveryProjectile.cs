/*
 * Fires a projectile effect from the firing soldier, or from the initiator's commander, toward a
 * target army. It hands each effect to a ballistic or a homing trajectory helper, with
 * ProjectileHit as the callback that fires on arrival. Every launched projectile is recorded in a
 * list under an id that increases by one each time, and ProjectileHit finds the record by that id.
 * ProjectileHit plays the hit effect and sound, stops the flight effect and marks the record hit.
 * Update polls the list and finishes the delivery, through the inherited m_active and m_isDone
 * flags, once every recorded projectile is hit.
 */
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;

public class AbilityPayloadDeliveryProjectile : AbilityPayloadDelivery
{
    private int m_rootLayer;
    private int m_projId;
    /// <summary>
    /// One entry per launch; entries are never removed, so later volleys are judged together with
    /// earlier ones.
    /// </summary>
    private List<ProjectileEntry> m_projectiles = new List<ProjectileEntry>();

    public AbilityPayloadDeliveryProjectile(PayloadInfo info) : base(info) { }

    // indicates that a projectile was fired
    public override void OnProjectileFired(int initiatorId, int targetId)
    {
        // If either army is missing, the method logs and returns before touching m_active, so the
        // delivery state does not change.
        ICombatObject targetArmy = CombatObjMgr.Instance.GetArmy(targetId);
        ICombatObject initiatorArmy = CombatObjMgr.Instance.GetArmy(initiatorId);
        if ((targetArmy == null) || (initiatorArmy == null))
        {
            Debug.LogError("Error in AbilityPayloadDelivery.OnProjectileFired: army is null");
            return;
        }

        // Set before any early exit below, because Update only checks for completion while the
        // delivery is active.
        m_active = true;

        // Without a projectile effect there is nothing to fly, so the delivery is finished at once
        // and never waits on Update.
        if (string.IsNullOrEmpty(m_info.PayloadData.FXPack.Projectile))
        {
            Debug.LogWarning("No FX defined for delivery." + " " + "deliveryName: " + m_info.PayloadData.Name);
            m_isDone = true; // no FX, so go directly done with delivery.
            m_active = false;
            return;
        }

        if (!string.IsNullOrEmpty(m_info.PayloadData.FXPack.ProjLaunchSound))
        {
            // The launch sound plays on the owner: high priority for a commander, low for an
            // ordinary soldier.
            if (m_info.Soldier.IASQ_IsCommander)
                m_info.Owner.ICO_PlaySoundHighPriority(m_info.PayloadData.FXPack.ProjLaunchSound);
            else
                m_info.Owner.ICO_PlaySoundLowPriority(m_info.PayloadData.FXPack.ProjLaunchSound);
        }

        Vector3 targetPoint;
        Vector3 launchPoint;
        // A commander fires from the initiator army's commander launch point at the target's
        // commander point. Any other soldier fires from its own launch point at a random soldier
        // point on the target army.
        if (m_info.Soldier.IASQ_IsCommander)
        {
            targetPoint = targetArmy.ICO_CommanderTargetPoint.position;
            launchPoint = initiatorArmy.ICO_Commander.IASQ_LaunchPoint;
        }

        else
        {
            targetPoint = targetArmy.ICO_RandomSoldierTargetPoint.position;
            launchPoint = m_info.Soldier.IASQ_LaunchPoint;
        }

        // Make sure that the forward vector is greater than epsilon
        var diff = targetPoint - m_info.Soldier.IASQ_Transform.position;
        // The direction is measured from the soldier's transform, not from the launch point. On
        // this return m_active stays true with no entry added; because an empty list counts as all
        // done, Update then ends the delivery unless an earlier entry is still unhit.
        if (diff.sqrMagnitude <= Mathf.Epsilon)
        {
            Debug.LogWarning("Not firing projectile, source and target are the same.");
            return;
        }

        var rotation = Quaternion.LookRotation(diff);
        // The effect spawns at the launch point and faces the target, so its forward vector
        // matches the flight direction.
        var obj = FXMgr.PlayFX(m_info.PayloadData.FXPack.Projectile, launchPoint, rotation);

        // The layer is cached in a field because ProjectileHit reuses it for the hit effect; each
        // new launch overwrites it.
        m_rootLayer = m_info.Soldier.IASQ_GameObject.layer;
        NGUITools.SetLayer(obj.GameObject, m_rootLayer);

        // Post-increment gives ids 0, 1, 2 and so on. The id is passed to the trajectory helper
        // and comes back as the index argument of ProjectileHit.
        var projectile = new ProjectileEntry(m_projId++, obj, targetPoint, targetArmy);

        if (m_info.PayloadData.Delivery == AbilityPayloadDeliveryType.APD_Projectile)
        {
            // Ballistic flight aims at a fixed point, which was captured when the projectile was
            // fired.
            TrajectoryHelper.StartBallisticVariG(projectile.fx.GameObject, targetPoint, m_info.PayloadData.ProjectileLaunchAngle, m_info.PayloadData.ProjectileSpeed, ProjectileHit, projectile.targetPoint, projectile.id);
            m_projectiles.Add(projectile);
        }

        else if (m_info.PayloadData.Delivery == AbilityPayloadDeliveryType.APD_HomingProjectile)
        {
            // Homing flight follows the target's commander target point transform, even when the
            // shooter is an ordinary soldier.
            TrajectoryHelperHoming.StartHoming(projectile.fx.GameObject, targetArmy.ICO_CommanderTargetPoint, m_info.PayloadData.ProjectileSpeed, ProjectileHit, projectile.targetPoint, projectile.id);
            m_projectiles.Add(projectile);
        }
        else
        {
            Debug.LogError("Unsupported delivery type for projectiles: " + m_info.PayloadData.Delivery);

            // clean up if we abort projectile
            FXMgr.StopFX(projectile.fx); // make sure we destroy projectile FX if there is an error
            m_isDone = true; // clear this, so we just move past this step at this point.
            m_active = false;
        }
    }

    /// <summary>
    /// Approach callback with an empty body; nothing happens when a projectile nears its target.
    /// </summary>
    public void ProjectileApproach(Vector3 location, int index)
    {
    }

    /// <summary>
    /// Called by the trajectory helpers when a projectile arrives. It matches the record by id with
    /// a linear search; ids are unique because they only increase.
    /// </summary>
    public void ProjectileHit(Vector3 location, int index)
    {
        ProjectileEntry projectile = null;
        foreach (ProjectileEntry p in m_projectiles)
        {
            if (p.id == index)
            {
                projectile = p;
                break;
            }
        }

        // On an early return the entry is still marked hit, so it does not hold back
        // AreAllProjectilesDone.
        if ((projectile == null) || (m_info == null) || (m_info.Soldier == null) || (projectile.target == null) || (projectile.target.ICO_Commander == null))
        {
            Debug.LogWarning("Ending ProjectileHit early, something is null");
            if (projectile != null)
                projectile.hit = true;
            if ((projectile != null) && (projectile.fx != null))
            {
                FXMgr.StopFX(projectile.fx);
                projectile.fx = null;
            }
            return;
        }

        // Mark the projectile as hit
        if (projectile != null)
            projectile.hit = true;

        // A hit effect is shown only when the payload names one.
        if (string.IsNullOrEmpty(m_info.PayloadData.FXPack.ProjectileHitFX)
                || (projectile.target == null))
        {
            // nothing special about projectile
        }
        else
        {
            // For an ordinary soldier the effect appears where the trajectory reported the hit.
            // For a commander it is moved to the target's commander point.
            Vector3 position = location;
            if (m_info.Soldier.IASQ_IsCommander)
                position = projectile.target.ICO_CommanderTargetPoint.position;

            var obj = FXMgr.PlayFX(m_info.PayloadData.FXPack.ProjectileHitFX, position, new Quaternion());
            NGUITools.SetLayer(obj.GameObject, m_rootLayer);
        }

        if (!string.IsNullOrEmpty(m_info.PayloadData.FXPack.ProjHitSound))
        {
            // The hit sound plays on the target. A commander's basic attack uses medium priority,
            // its other abilities use high priority, and soldiers use low priority.
            if (m_info.Soldier.IASQ_IsCommander)
            {
                if (m_info.AbilityData.IsBasicAttack())
                    projectile.target.ICO_PlaySoundMedPriority(m_info.PayloadData.FXPack.ProjHitSound);
                else
                    projectile.target.ICO_PlaySoundHighPriority(m_info.PayloadData.FXPack.ProjHitSound);
            }
            else
                projectile.target.ICO_PlaySoundLowPriority(m_info.PayloadData.FXPack.ProjHitSound);
        }

        // Nulling fx after stopping it means a repeated callback for the same id will not stop the
        // same effect twice.
        if (projectile.fx != null)
        {
            FXMgr.StopFX(projectile.fx);
            projectile.fx = null;
        }

    }

    /// <summary>
    /// Completion check: the delivery counts as done only after every recorded projectile has
    /// reported a hit.
    /// </summary>
    public override void Update()
    {
        if (m_active && !m_isDone)
        {
            if (AreAllProjectilesDone())
            {
                m_active = false;
                m_isDone = true;
            }
        }
    }

    /// <summary>
    /// Returns true for an empty list, so a delivery that recorded no projectile finishes on the
    /// next Update.
    /// </summary>
    private bool AreAllProjectilesDone()
    {
        // wait until all projectiles are done.  Normally there is only one,
        // but with stuff like volleys there will end up being multiple projectiles.
        bool allDone = true;
        foreach (ProjectileEntry proj in m_projectiles)
        {
            if (!proj.hit)
            {
                allDone = false;
                break;
            }
        }

        return allDone;
    }

    /// <summary>
    /// Per-projectile record. hit is set by ProjectileHit and is never cleared, and fx becomes null
    /// once the effect has been stopped.
    /// </summary>
    private sealed class ProjectileEntry
    {
        public int id;
        public IFXInstance fx;
        public Vector3 targetPoint;
        public ICombatObject target;
        public bool hit;
        public ProjectileEntry(int id, IFXInstance fx, Vector3 targetPoint, ICombatObject target)
        {
            this.id = id;
            this.fx = fx;
            this.targetPoint = targetPoint;
            this.target = target;
        }
    }
}
