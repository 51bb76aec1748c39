/*
 * Each frame, a slot of the army owned by the current process checks whether a living army of
 * another team, within 5 units, is engaged with its army. The first such army found becomes the
 * Target and marks the slot active. Slots of other processes keep whatever values they last held.
 */
using net.velmevel.proto;
using UnityEngine;

public class MarchSlot : MonoBehaviour
{
    private readonly float k_activeDistance = 5;
    public Vector3 MyPosition { get { return this.transform.position; } }
    public Army MyArmy{get;set;}
    public int MySlotId{get; private set;}

    public void SetMySlotId(int inId)
    {
        this.MySlotId = inId;
    }

    public bool IsActive{get; private set;}

    public Army Target{get; private set;}

    void Awake()
    {
        this.IsActive = false;
        this.Target =null;
    }

    void Update()
    {
        // MyArmy is dereferenced here, so it must be assigned before the first Update.
        if(MyArmy.ProcessId != CombatObjMgr.Instance.ProcessId)
        {
            return;
        }
        // Values are reset every frame, so the slot becomes inactive as soon as no engaged enemy
        // is in range.
        this.IsActive = false;
        this.Target=null;

        var allArmies = CombatObjMgr.Instance.GetAllArmies();
        for(int i = allArmies.Count, j=0; j<i; j++)
        {
            var enemy = allArmies[j];
            if (enemy.Team != MyArmy.Team && enemy.IsAlive)
            {
                var distance = (this.MyPosition - enemy.Position).sqrMagnitude;
                // Squared distances are compared with 5 * 5 = 25. An enemy 4 units away gives 16
                // and counts.
                if (distance <= k_activeDistance*k_activeDistance)
                {
                    if (this.IsEngagedWith(enemy))
                    {
                        this.IsActive = true;
                        this.Target = enemy;
                        return;
                    }
                }
            }
        }
    }

    private bool IsEngagedWith(Army enemy)
    {
        // Because && binds tighter than ||, this is true when the enemy's type is not UNIT_NONE
        // and it targets our army, or when our army targets the enemy regardless of type.
        if(enemy.ArmyType != UnitType.UNIT_NONE && enemy.CurrentTarget == this.MyArmy || this.MyArmy.CurrentTarget == enemy)
        {
            return true;
        }
        else if (this.MyArmy.CurrentTarget == enemy)
        {
            return true;
        }
        return false;
    }
}
