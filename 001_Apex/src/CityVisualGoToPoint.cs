/*
 * Behavior Designer actions for the city troop models. They find the first free point for a tag,
 * step to a random neighbour point, mark a point occupied or free, and snap a model onto a point
 * while its rotation eases over a set time. CityVisualGetPoint does not claim the point, so a tree
 * must run CityVisualChangePointState afterward, or another model can pick the same point.
 */
using UnityEngine;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using j;

[TaskCategory("WarTide/City Visual")]
public class CityVisualGetPoint : Action
{
    public SharedString tag;
    public SharedGameObject owner;
    public SharedTransform result;

    public override TaskStatus OnUpdate()
    {
        // The owner must be set; the entity check only decides failure and does not otherwise
        // affect the result.
        CityVisualEntity entity = owner.Value.GetComponent<CityVisualEntity>();
        if (entity == null)
        {
            return TaskStatus.Failure;
        }

        // Fails when the tag has no registered points or all of them are occupied.
        Transform obj = CityTroopVisualPoint.GetFilterFreePoint(tag.Value);

        if (obj != null)
        {
            result.Value = obj.transform;
            return TaskStatus.Success;
        }

        return TaskStatus.Failure;
    }
}

[TaskCategory("WarTide/City Visual")]
public class CityVisualGetNeighborPoint : Action
{
    public SharedTransform nowPoint;

    public override TaskStatus OnUpdate()
    {
        CityTroopVisualPoint point = nowPoint.Value.GetComponent<CityTroopVisualPoint>();
        if (point == null || point.neighbors == null)
        {
            return TaskStatus.Failure;
        }
        // With no neighbours the model keeps its current point; in both branches the point's
        // facing is written to the tree variable.
        if (point.neighbors.Length < 1)
        {
            Owner.SetVariableValue(StringTable.Get(77626), nowPoint.Value.rotation.eulerAngles);
        }
        else
        {
            // The integer overload's upper bound is exclusive, so 3 neighbours give index 0, 1 or
            // 2 with equal chance.
            nowPoint.Value = point.neighbors[Random.Range(0, point.neighbors.Length)].transform;
            Owner.SetVariableValue(StringTable.Get(77626), nowPoint.Value.rotation.eulerAngles);
        }
        return TaskStatus.Success;
    }
}

[TaskCategory("WarTide/City Visual")]
public class CityVisualChangePointState : Action
{
    public SharedTransform target;
    public SharedGameObject occupy;
    public override TaskStatus OnUpdate()
    {
        if (target == null || target.Value == null)
        {
            return TaskStatus.Failure;
        }

        CityTroopVisualPoint point = target.Value.GetComponent<CityTroopVisualPoint>();
        if (point == null)
        {
            return TaskStatus.Failure;
        }
        // Passing a null occupant frees the point.
        point.SetOccupy(occupy.Value);

        return TaskStatus.Success;
    }
}

[TaskCategory("WarTide/City Visual")]
public class CityVisualSyncToPoint : Action
{
    public SharedTransform point;
    public SharedTransform target;
    public SharedFloat rotateTime;
    float timer;
    public override void OnStart()
    {
        if (target == null || target.Value == null)
        {
            return;
        }
        // Position snaps at once; only the rotation is eased by iTween.
        target.Value.position = point.Value.position;
        iTween.RotateTo(target.Value.gameObject, point.Value.rotation.eulerAngles, rotateTime.Value);
        timer = rotateTime.Value;
    }
    public override TaskStatus OnUpdate()
    {
        if (target == null || target.Value == null)
        {
            return TaskStatus.Failure;
        }

        // The countdown uses the behaviour manager's update interval, not frame time; with
        // rotateTime 1 and an interval of 0.1 it succeeds after about 10 updates. The tween is
        // then stopped and the exact rotation is set.
        timer -= BehaviorManager.instance.UpdateIntervalSeconds;
        if (timer <= 0.0f)
        {
            iTween.Stop(target.Value.gameObject);
            target.Value.rotation = point.Value.rotation;
            return TaskStatus.Success;
        }

        return TaskStatus.Running;
    }
}
