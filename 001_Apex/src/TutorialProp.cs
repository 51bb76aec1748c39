using UnityEngine;

/// <summary>
/// This is the base class for things that can be detected in the world for
/// purpose purposes such as finding objects to point / arrow to.
/// Make your gameobject inherit this in order for it to be findable in Tutorial actions.
/// </summary>
public abstract class TutorialProp : MonoBehaviour, ITutorialProp
{
    /// <summary>
    /// Registered while enabled, so lookups find only active props.
    /// </summary>
    void OnEnable()
    {
        TutorialPropMgr.Instance.AddTutorialProp(this);
    }

    void OnDisable()
    {
        // Checked so a manager already gone at shutdown is not recreated.
        if (TutorialPropMgr.InstanceValid)
            TutorialPropMgr.Instance.RemoveTutorialProp(this);
    }

    /// <summary>
    /// The name of the prop -- must be unique.
    /// </summary>
    public abstract string ITP_Name();

    /// <summary>
    ///  Insert anything here that should occur if we want to directly update this via a tutorial action
    /// </summary>
    public abstract void ITP_Execute();

}
