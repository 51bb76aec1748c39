/*
 * A formation position that holds at most one soldier and refills itself by pulling a soldier from
 * a nearby position whose slot bitmask overlaps its own. SetFormation and SetSlots must run before
 * Initialize, which builds the neighbour list from the formation's nodes. Each Update frees a dead
 * soldier, waits a random delay, then searches for a donor. Taking from a donor empties it and
 * records the direction, so the donor later refills from further back and gaps ripple through the
 * formation. When no donor exists, the formation's Migrate is asked to help and the wait restarts.
 */
using UnityEngine;
using System.Collections.Generic;

public class MarchPos : MonoBehaviour
{
    [SerializeField]
    private float m_reclaimTimer = 0;
    [SerializeField]
    public int MySlots { get; private set; }
    [SerializeField]
    private bool m_takeDirValid = false;
    [SerializeField]
    private Vector3 m_takeDir;
    /// <summary>
    /// Take delays (0.4 to 0.8 s) are longer than death delays (0.2 to 0.6 s), so a position
    /// emptied by a neighbour waits longer than one whose soldier died.
    /// </summary>
    private readonly float m_takeTimeMin = 0.4f;
    private readonly float m_takeTimeMax = 0.8f;
    private readonly float m_deadTimeMin = 0.2f;
    private readonly float m_deadTimeMax = 0.6f;
    private List<MarchPos> m_jointNodes = new List<MarchPos>();

    public Soldier MySoldier { get; private set; }
    public Vector3 MyPosition { get { return this.transform.position; } }
    public MarchFormation MyFormation { get; private set; }
    public MarchFormationData.Stance MyStance { get; private set; }

    public void SetSlots(int inSlotMap)
    {
        this.MySlots = inSlotMap;
    }

    public void SetStance(MarchFormationData.Stance stance)
    {
        this.MyStance = stance;
    }

    public void SetFormation(MarchFormation inFormation)
    {
        this.MyFormation = inFormation;
    }

    public void Initialize()
    {
        // Any node sharing a slot bit joins, including this one when MySlots is non-zero. For
        // example, masks 0b0110 and 0b0011 share bit 1 and are joined.
        m_jointNodes = new List<MarchPos>();
        foreach (var node in MyFormation.FormationList)
        {
            if ((node.MySlots & this.MySlots) > 0)
            {
                m_jointNodes.Add(node);
            }
        }
    }
    public bool IsCombatActive
    {
        get
        {
            return (this.MyFormation.ActiveSlots & this.MySlots) > 0;
        }
    }
    public bool IsSearching
    {
        get
        {
            return this.m_reclaimTimer > 0;
        }
    }
    void Update()
    {
        if (this.MySoldier != null)
        {
            if (this.MySoldier.IsDead)
            {
                this.MySoldier = null;
                // Starting the timer here delays the refill below by 0.2 to 0.6 s after a death.
                this.m_reclaimTimer = Random.Range(m_deadTimeMin, m_deadTimeMax);
            }
        }

        if (this.MySoldier == null)
        {
            if (m_reclaimTimer > 0)
            {
                m_reclaimTimer -= Time.deltaTime;
                // If the timer crosses zero this frame, the search runs in the same frame instead
                // of waiting another one.
                if (m_reclaimTimer > 0)
                {
                    return;
                }
            }
            if (IsCombatActive)
            {
                var matchingSlot = this.MyFormation.GetMatchingActiveSlot(this.MySlots);
                var activeDirection = this.MyFormation.GetDirection(matchingSlot);
                var activeNode = this.FindNearestNode(activeDirection, this.MyStance);
                if (activeNode != null)
                {
                    var takenSoldier = activeNode.MySoldier;
                    activeNode.TakeSoldier(activeDirection);
                    this.GiveSoldier(takenSoldier);
                    this.m_takeDirValid = false;
                }
                else
                {
                    this.MyFormation.Migrate(activeDirection, this.MySlots);
                    this.m_reclaimTimer = Random.Range(m_deadTimeMin, m_deadTimeMax);
                }
            }
            else
            {
                // An inactive position only refills after a neighbour took its soldier or
                // MigrateSoldier set a direction.
                if (m_takeDirValid)
                {
                    var inactiveNode = this.FindNearestNode(m_takeDir, MarchFormationData.Stance.Tertiary);
                    if (inactiveNode != null)
                    {
                        var takenSoldier = inactiveNode.MySoldier;
                        inactiveNode.TakeSoldier(m_takeDir);
                        this.GiveSoldier(takenSoldier);
                        this.m_takeDirValid = false;
                    }
                    else
                    {
                        this.MyFormation.Migrate(m_takeDir, this.MySlots);
                        this.m_reclaimTimer = Random.Range(m_deadTimeMin, m_deadTimeMax);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Returns the closest joint node by squared distance that has a living soldier, is not
    /// combat-active or has a stance greater than the one given, and does not lie forward of this
    /// position along the direction. This node itself never qualifies from Update, because Update
    /// only searches while this node has no soldier.
    /// </summary>
    private MarchPos FindNearestNode(Vector3 direction, MarchFormationData.Stance stance)
    {
        float highDistance = float.MaxValue;
        MarchPos returnedNode = null;
        int nodeCount = this.m_jointNodes.Count;
        for (int i = 0; i < nodeCount; i++)
        {
            var item = this.m_jointNodes[i];
            if (item.HasSoldier && (!item.IsCombatActive || item.MyStance > stance))
            {
                if (!OUtility.IsForwardOf(this.MyPosition, direction, item.MyPosition))
                {
                    var distance = (this.MyPosition - item.MyPosition).sqrMagnitude;
                    if (returnedNode == null || distance < highDistance)
                    {
                        highDistance = distance;
                        returnedNode = item;
                    }
                }
            }
        }
        return returnedNode;
    }
    public bool HasSoldier
    {
        get
        {
            return this.MySoldier != null && !this.MySoldier.IsDead;
        }
    }
    public void AddSolider(Soldier inSoldier, Quaternion direction)
    {
        this.MySoldier = inSoldier;
        if (this.MySoldier != null)
        {
            this.MySoldier.SetLocation(this.MyPosition, direction);
        }
    }
    /// <summary>
    /// Leaves the soldier object alone; the caller hands it to the taker. The stored direction
    /// makes this position search the same way once its 0.4 to 0.8 s timer runs out.
    /// </summary>
    public void TakeSoldier(Vector3 takeDir)
    {
        this.MySoldier = null;
        m_takeDirValid = true;
        m_takeDir = takeDir;
        this.m_reclaimTimer = UnityEngine.Random.Range(m_takeTimeMin, m_takeTimeMax);
    }

    /// <summary>
    /// Only affects empty positions. A wait that is already running is kept rather than shortened
    /// to the 0.1 to 0.5 s range.
    /// </summary>
    public void MigrateSoldier(Vector3 takeDir)
    {
        if (this.MySoldier == null)
        {
            this.m_takeDir = takeDir;
            m_takeDirValid = true;
            if (!this.IsSearching)
            {
                this.m_reclaimTimer = Random.Range(0.1f, 0.5f);
            }
        }
    }
    /// <summary>
    /// Unlike AddSolider, this does not call SetLocation on the soldier.
    /// </summary>
    public void GiveSoldier(Soldier soldier)
    {
        this.MySoldier = soldier;
    }
}
