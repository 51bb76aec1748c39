/*
 * Base for animator config assets: subclasses create their controller and fill the animator's
 * animation list, while the base sets fps.
 */
using System.Collections.Generic;
using UnityEngine;


public abstract class MeshAnimatorConfig : ScriptableObject
{
    public MeshAnimation idle;
    public int fps = 30;

    public abstract MeshAnimatorController CreateController(MeshAnimatorAdapter adapter);

    protected MeshAnimatorConfig()
    {
    }

    public virtual void SetupAnimator(MeshAnimator animator)
    {
        animator.FPS = fps;
    }

    /// <summary>
    /// Keyed by name, so an animation used in several slots is stored once.
    /// </summary>
    protected void AddAnimation(Dictionary<string, MeshAnimation> dict, MeshAnimation anim)
    {
        if (anim == null)
        {
            return;
        }
        dict[anim.name] = anim;
    }
}
