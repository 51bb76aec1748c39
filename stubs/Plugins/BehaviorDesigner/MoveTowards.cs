// Stand-in for the Behavior Designer Movement Pack (Opsive): MoveTowards, the move-to-target action whose
// settings the game's CityMoveToward reads; the game's subclass does the moving.
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks.Movement
{
    public class MoveTowards : Action
    {
        public SharedFloat speed;

        public SharedFloat arriveDistance;

        public SharedBool lookAtTarget;

        public SharedFloat maxLookAtRotationDelta;

        public SharedTransform targetTransform;

        public SharedVector3 targetPosition;
    }
}
