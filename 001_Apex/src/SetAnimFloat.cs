/*
 * Writes the shared float into the named animator parameter and succeeds in one tick; with no
 * valid animator it fails, logging a warning when spam is set.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;

[TaskCategory("WarTide/Animator")]
public class SetAnimFloat : AnimAction
{
  public string      variableName = string.Empty ;
  public SharedFloat variableValue = 0.0f ;

  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    if ( !animator.IsValid )
    {
      if ( spam )
        Debug.LogWarning("AnimAction - Object has no valid animator: " + gameObject.name) ;

      return TaskStatus.Failure ;
    }
    animator.SetFloat(variableName, variableValue.Value) ;
    return TaskStatus.Success ;
  }
}
