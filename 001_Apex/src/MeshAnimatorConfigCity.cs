/*
 * City variant of the animator config. It attaches a city controller to the adapter's object, and
 * gives the animator its idle, walk and train animations, with duplicates removed by name.
 */
using System.Collections.Generic;
using UnityEngine;


[CreateAssetMenu()]
public class MeshAnimatorConfigCity : MeshAnimatorConfig
{
    public MeshAnimation walk;
    public MeshAnimation train;

    public override MeshAnimatorController CreateController(MeshAnimatorAdapter adapter)
    {
        var controller = adapter.gameObject.AddComponent<MeshAnimatorControllerCity>();
        controller.Initialize(adapter);
        return controller;
    }

    public override void SetupAnimator(MeshAnimator animator)
    {
        base.SetupAnimator(animator);

        Dictionary<string, MeshAnimation> dict = new Dictionary<string, MeshAnimation>();
        AddAnimation(dict, idle);
        AddAnimation(dict, walk);
        AddAnimation(dict, train);

        var values = dict.Values;
        // With no animations assigned, the animator's existing list and default are left
        // untouched.
        if (values.Count > 0)
        {
            animator.animations = new MeshAnimation[values.Count];
            values.CopyTo(animator.animations, 0);
            // The default is the first value the dictionary yields, which is not a documented
            // order.
            animator.defaultAnimation = animator.animations[0];
        }
    }
}
