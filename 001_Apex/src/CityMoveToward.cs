/*
 * Behavior Designer movement task that moves the agent in a straight line toward a target
 * transform, or toward a fixed position when no transform is set. It moves speed units per second,
 * can turn on the horizontal plane, and succeeds once the agent is close enough.
 */
using UnityEngine;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime.Tasks.Movement;

[TaskCategory("WarTide/City Visual")]
public class CityMoveToward : MoveTowards
{
    public override TaskStatus OnUpdate()
    {
        var position = _getDestination();
        // arriveDistance is compared with the squared distance, so a value of 0.25 means arrival
        // within 0.5 units.
        if (Vector3.SqrMagnitude(transform.position - position) < arriveDistance.Value)
        {
            return TaskStatus.Success;
        }
        transform.position = Vector3.MoveTowards(transform.position, position, speed.Value * Time.deltaTime);

        if (lookAtTarget.Value)
        {
            Vector3 relativePos = position - transform.position;
            // Dropping y limits the turn to yaw; the zero check below keeps LookRotation from
            // getting a zero vector when the agent is straight above or below the target.
            relativePos.y = 0;

            if (relativePos != Vector3.zero)
            {
                transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(relativePos), maxLookAtRotationDelta.Value);
            }
        }

        return TaskStatus.Running;
    }

    Vector3 _getDestination()
    {
        if (targetTransform == null || targetTransform.Value == null)
        {
            return targetPosition.Value;
        }

        return targetTransform.Value.position;
    }
}
