/*
 * Keeps targeting state for combat as a lazily created singleton component. It holds one
 * TargetSlots ring per registered AI, forwards most targeting and wander-point queries to a
 * TargetMatchMaker it owns, and keeps a trigger sphere collider on the "AllUnits" layer for each
 * registered army so that line-of-sight raycasts can find which army blocks a line. Each frame
 * Update moves those colliders to their armies, runs the matchmaker and, while march is enabled,
 * waits until no living AI is still in march phase before turning targeting on. GetTargetFor
 * returns null until that has happened.
 */
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;

public class TargetMgr : MonoBehaviour
{
    /// <summary>
    /// Pairs an army with its line-of-sight collider so that a raycast hit can be mapped back to
    /// the army.
    /// </summary>
    public class LosColliderInfo
    {
        public Army m_army;
        public SphereCollider m_collider;
    }

    List<LosColliderInfo> m_colliderList = new List<LosColliderInfo>();

    // Interface
    private static TargetMgr s_instance = null;
    /// <summary>
    /// Unlike Instance, this checks without creating a manager.
    /// </summary>
    public static bool Exists { get { return s_instance != null; } }

    /// <summary>
    /// Creates a new GameObject with this component when none exists. s_instance is assigned only
    /// here, not in Awake.
    /// </summary>
    public static TargetMgr Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject go = new GameObject("TargetMgr");
                s_instance = go.AddComponent<TargetMgr>();
            }
            return s_instance;
        }
    }

    public List<TargetSlots> MyTargetSlots { get; private set; }
    public TargetMatchMaker MyMatchMaker { get; private set; }
    /// <summary>
    /// Gates GetTargetFor. Update sets it when marching ends and Reset clears it.
    /// </summary>
    public bool Enabled { get; set; }
    /// <summary>
    /// When set, GetTargetFor still runs the matchmaker but returns null.
    /// </summary>
    public bool DebugHold { get; set; }
    public int CollisionLayer { get; private set; }
    public int CollisionLayerMask { get; private set; }

    void Awake()
    {
        transform.parent = CombatMgr.Root;

        DebugHold = false;
        CollisionLayer = LayerMask.NameToLayer("AllUnits");
        // One bit for the layer, e.g. layer 9 gives mask 512. Raycasts below use it so that only
        // the army colliders can block.
        CollisionLayerMask = 1 << CollisionLayer;
        MyMatchMaker = new TargetMatchMaker(this);
        // Reset calls MyMatchMaker.Reset, so the matchmaker must be created first.
        Reset();
    }

    void Update()
    {
        UpdateColliders();
        MyMatchMaker.Update();
        if (MarchEnabled)
        {
            var isMarchingDone = true;
            foreach (var ai in CombatObjMgr.Instance.GetAllAIs())
            {
                // Dead armies never hold up the end of the march.
                if (ai.MyArmy.IsAlive)
                {
                    if (ai.MarchPhase)
                    {
                        isMarchingDone = false;
                        break;
                    }
                }
            }

            // Also true when there are no AIs at all, so targeting turns on in the first frame
            // after march is enabled.
            if (isMarchingDone)
            {
                MarchEnabled = false;
                MyMatchMaker.EnableTargeting = true;
                Enabled = true;
            }
            
        }
    }

    public void Reset()
    {
        // Drops all slot rings, destroys every collider GameObject and starts a fresh collider
        // list.
        MyTargetSlots = new List<TargetSlots>();
        MarchEnabled = false;
        Enabled = false;
        MyMatchMaker.Reset();

        foreach (var li in m_colliderList)
        {
            if (li.m_collider != null)
            {
                DestroyObject(li.m_collider.gameObject);
            }
        }
        m_colliderList = new List<LosColliderInfo>();
    }

    void OnDrawGizmos()
    {
        MyMatchMaker.DrawGizmos();
        foreach (var info in MyTargetSlots)
        {
            info.Draw();
        }

        Gizmos.color = Color.blue;
        foreach (var li in m_colliderList)
        {
            Gizmos.DrawWireSphere(li.m_collider.gameObject.transform.position, li.m_collider.radius);
        }
    }

    /// <summary>
    /// Adds at most one TargetSlots per AI, so a repeat call is ignored. Slot offsets come from the
    /// team's march direction at the time of this call.
    /// </summary>
    public void Register(ArmyAI inAi)
    {
        var targetSlots = GetTargetSlots(inAi);
        if (targetSlots == null)
        {
            targetSlots = new TargetSlots(inAi);
            MyTargetSlots.Add(targetSlots);
        }
    }

    /// <summary>
    /// Removes the AI's slots, purges it from the matchmaker and destroys its army's collider. The
    /// matchmaker and collider steps run even when no slots were found.
    /// </summary>
    public void UnRegister(ArmyAI inAi)
    {
        var targetSlots = GetTargetSlots(inAi);
        if (targetSlots != null)
        {
            var success = MyTargetSlots.Remove(targetSlots);
        }
        MyMatchMaker.PurgeTheDead(inAi);
        DeleteColliderFor(inAi.MyArmy);
    }

    /// <summary>
    /// Only an army's collider is managed here. It gets no slot ring.
    /// </summary>
    public void Register(Army inArmy)
    {
        CreateColliderFor(inArmy);
    }

    public void UnRegister(Army inArmy)
    {
        DeleteColliderFor(inArmy);
    }

    public TargetSlots GetTargetSlots(ArmyAI inAi)
    {
        return MyTargetSlots.Find(ts => ts.MyAI == inAi);
    }

    public bool MarchEnabled { get; private set; }

    public void EnableMarch()
    {
        MarchEnabled = true;
    }

    public void DisableMarch()
    {
        MarchEnabled = false;
    }

    public void RunDeployTargeting()
    {
        MyMatchMaker.RunDeployTargeting();
    }

    public TargetInfo GetDeployTargetFor(ArmyAI inAi)
    {
        return MyMatchMaker.GetDeployTargetFor(inAi);
    }

    public List<TargetInfo> GetDeployAttackersFor(ArmyAI inAi)
    {
        return MyMatchMaker.GetDeployAttackersFor(inAi);
    }

    public void RemoveDeployArmy(Army inArmy)
    {
        var ai = CombatObjMgr.Instance.GetAI(inArmy.ArmyId);
        if (ai != null)
        {
            MyMatchMaker.RemoveFromDeploy(ai);
        }
    }
    
    /// <summary>
    /// Returns null without asking the matchmaker while targeting is disabled or the AI's army is
    /// dead. Otherwise the matchmaker is always consulted, even under DebugHold, so its side
    /// effects still happen. A result with a null Target is logged and turned into null.
    /// </summary>
    public TargetInfo GetTargetFor(ArmyAI inAi, bool enableSearch)
    {
        if (!Enabled)
        {
            return null;
        }

        if (!inAi.MyArmy.IsAlive)
        {
            return null;
        }

        var foundInfo = MyMatchMaker.GetTargetFor(inAi, enableSearch);

        if (foundInfo != null)
        {
            if (foundInfo.Target == null)
            {
                Debug.LogError("Trying to assign null target");
                return null;
            }
        }

        if (DebugHold)
        {
            return null;
        }

        return foundInfo;
    }

    public bool IsClearPath(ArmyAI inAi)
    {
        return MyMatchMaker.IsClearPath(inAi);
    }

    public void TargetHasBeenEngaged(TargetInfo inInfo)
    {
        MyMatchMaker.TargetHasBeenEngaged(inInfo);
    }

    /// <summary>
    /// Slot world position is the AI's position plus the slot offset, e.g. AI at (10,0,0) with
    /// offset (0,0,7.2) gives (10,0,7.2). An unregistered AI, or a slot number its ring lacks,
    /// yields the AI's own position.
    /// </summary>
    public Vector3 GetSlotPosition(ArmyAI inAi, int slotNum)
    {
        if (inAi == null)
        {
            Debug.LogError("This should not happen. Input AI is null.");
            return Vector3.zero;
        }
        var theSlot = MyTargetSlots.Find(ts => ts.MyAI == inAi);
        if (theSlot != null)
        {
            return inAi.Position + theSlot.GetOffset(slotNum);
        }
        return inAi.Position;
    }

    //-----------------

    public void ClearAllTargets()
    {
        MyMatchMaker.ClearAllTargets();
    }

    public void CancelTargetFor(ArmyAI inAi)
    {
        MyMatchMaker.CancelTargetFor(inAi);
    }

    public List<Vector3> GetEnemyWanderPoints(ArmyAI inAi)
    {
        return MyMatchMaker.GetEnemyWanderPoints(inAi);
    }

    public List<Vector3> GetFriendWanderPoints(ArmyAI inAi)
    {
        return MyMatchMaker.GetFriendWanderPoints(inAi);
    }

    public List<Vector3> GetMostNeededWanderPoints(ArmyAI inAi)
    {
        return MyMatchMaker.GetMostNeededWanderPoints(inAi);
    }

    public void ReserveWanderPoint(ArmyAI inAi, Vector3 inWanderPoint)
    {
        MyMatchMaker.ReserveWanderPoint(inAi, inWanderPoint);
    }

    public void ReleaseWanderPoint(ArmyAI inAi)
    {
        MyMatchMaker.ReleaseWanderPoint(inAi);
    }
    
    public bool IsClearLOS(Vector3 inPosition, Vector3 inDirection, float inDistance, float width)
    {
        GameObject blocker = null;
        var result = IsRayBlocked(inPosition, inDirection, inDistance, width, out blocker);
        return result == false;
    }

    /// <summary>
    /// blockerArmy stays null when the ray hits an object that is not one of the tracked army
    /// colliders, yet the result is still true.
    /// </summary>
    public bool IsBlockedLOS(Vector3 inPosition, Vector3 inDirection, float inDistance, float width, out Army blockerArmy)
    {
        GameObject blockerGameObject = null;
        blockerArmy = null;
        var isBlocked = IsRayBlocked(inPosition, inDirection, inDistance, width, out blockerGameObject);
        if (isBlocked)
        {
            if (blockerGameObject != null)
            {
                var lci = m_colliderList.Find(li => li.m_collider.gameObject == blockerGameObject);
                if (lci != null)
                {
                    blockerArmy = lci.m_army;
                }
                
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Casts up to three parallel rays: first from the center, then from each side, shifted by
    /// width/2 - 1 along the horizontal perpendicular (the direction turned 90 degrees about up).
    /// It stops at the first hit. For width 10 the side rays start 4 units out. Width 2 makes all
    /// three rays coincide, and widths below 2 just swap the sides.
    /// </summary>
    bool IsRayBlocked(Vector3 inPosition, Vector3 inDirection, float inDistance, float width, out GameObject outGameObject)
    {
        outGameObject = null;
        // Test width
        
        var midPoint = inPosition;
        RaycastHit hitInfo;
        float sideDistance = width / 2 - 1.0f;
        if (Physics.Raycast(midPoint, inDirection, out hitInfo, inDistance, CollisionLayerMask) == false)
        {
            var perpDirection = Quaternion.AngleAxis(90.0f, Vector3.up) * inDirection;
            midPoint = inPosition + perpDirection * sideDistance;
            if (Physics.Raycast(midPoint, inDirection, out hitInfo, inDistance, CollisionLayerMask) == false)
            {
                midPoint = inPosition - perpDirection * sideDistance;
                if (Physics.Raycast(midPoint, inDirection, out hitInfo, inDistance, CollisionLayerMask) == false)
                {
                    return false;
                }
            }
        }

        // hitInfo comes from whichever ray hit.
        if (hitInfo.collider != null)
        {
            outGameObject = hitInfo.collider.gameObject;
        }

        return true;
    }

    public IList<TargetSlots> FindAttackSlotsFor(ArmyAI inAi)
    {
        var tList = new List<TargetSlots>();
        // Lists the slot rings of living AIs on other teams.
        foreach (var ts in MyTargetSlots)
        {
            if (ts.MyTeam != inAi.MyArmy.Team)
            {
                if (ts.MyAI.MyArmy.IsAlive)
                {
                    tList.Add(ts);
                }
            }
        }
        return tList;
    }

    public ArmyAI FindAIFromId(int id)
    {
        // Returns the first AI whose army has this id, or null.
        var targetSlots = MyTargetSlots.Find(ts => ts.MyAI.MyArmy.ArmyId == id);
        if (targetSlots != null)
        {
            return targetSlots.MyAI;
        }
        return null;
    }

    //-----------

    public void CreateColliderFor(Army inArmy)
    {
        // At most one collider per army. The radius is 0.45 of the army's width, e.g. width 10
        // gives 4.5. The trigger has a kinematic Rigidbody, and the raycasts pass no trigger
        // option, so whether they hit it follows the project's physics query setting.
        var colliderInfo = m_colliderList.Find(li => li.m_army == inArmy);
        if (colliderInfo == null)
        {
            colliderInfo = new LosColliderInfo();
            colliderInfo.m_army = inArmy;
            var go = new GameObject("TargetObstacle");
            go.transform.parent = CombatMgr.Root;
            go.layer = CollisionLayer;
            colliderInfo.m_collider = go.AddComponent<SphereCollider>();
            colliderInfo.m_collider.radius = inArmy.Width * 0.45f;
            colliderInfo.m_collider.isTrigger = true;
            var rb = go.AddComponent<Rigidbody>();
            rb.isKinematic = true;
            m_colliderList.Add(colliderInfo);
        }
    }

    public void UpdateColliders()
    {
        // Stale entries are gathered first because removing from m_colliderList inside its own
        // foreach would throw.
        var removeList = new List<LosColliderInfo>();
        foreach (var info in m_colliderList)
        {
            // An entry goes when its army is gone or dead, or its collider was destroyed
            // elsewhere.
            if (info.m_army == null || info.m_army.IsAlive == false || info.m_collider == null)
            {
                removeList.Add(info);
                continue;
            }
            info.m_collider.transform.position = info.m_army.Position;
        }
        foreach (var li in removeList)
        {
            DeleteColliderFor(li);
        }
    }

    void DeleteColliderFor(Army inArmy)
    {
        var lci = m_colliderList.Find(li => li.m_army == inArmy);
        if (lci != null)
        {
            DeleteColliderFor(lci);
        }
    }

    /// <summary>
    /// Destroys the collider's GameObject, then drops the entry. A null argument does nothing.
    /// </summary>
    void DeleteColliderFor(LosColliderInfo inInfo)
    {
        if (inInfo != null)
        {
            if (inInfo.m_collider != null)
            {
                DestroyObject(inInfo.m_collider.gameObject);
            }
            if (m_colliderList.Contains(inInfo))
            {
                var done = m_colliderList.Remove(inInfo);
            }
        }
    }
}
