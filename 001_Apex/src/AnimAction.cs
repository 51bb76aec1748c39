/*
 * Base for animator tasks. It creates the AnimatorProxy for the task's game object at awake for
 * subclasses to use, and spam gates their missing-animator warnings.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

public abstract class AnimAction : Action
{
  //-----------------------------------------------------------------------
  protected AnimatorProxy animator ;
  protected bool spam = true ;

  //-----------------------------------------------------------------------
  public override void OnAwake()
  {
    base.OnAwake() ;
    animator = new AnimatorProxy(gameObject) ;
  }
}
