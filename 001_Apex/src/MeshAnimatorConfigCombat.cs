/*
 * Combat variant of the animator config. It attaches a combat controller to the adapter's object.
 * SetupAnimator gathers every assigned combat animation, including each entry of the attack,
 * locomotion and death arrays, into one name-keyed set. That set becomes the animator's animation
 * list, so each animation is listed once however many slots use it.
 */
using System.Collections.Generic;
using UnityEngine;


[CreateAssetMenu()]
public class MeshAnimatorConfigCombat : MeshAnimatorConfig
{
    public MeshAnimation combatReady;
    public MeshAnimation[] defaultAttacks;
    public MeshAnimation ability;
    public MeshAnimation[] locomotions;
    public MeshAnimation stun;
    public MeshAnimation throwAir;
    public MeshAnimation throwDown;
    public MeshAnimation down;
    public MeshAnimation standUpDown;    
    public MeshAnimation[] dies;
    public MeshAnimation toVictory;
    public MeshAnimation victory;

    public override MeshAnimatorController CreateController(MeshAnimatorAdapter adapter)
    {
        // Initialize runs right after AddComponent, so the controller has its animator and config
        // before any later call.
        var controller = adapter.gameObject.AddComponent<MeshAnimatorControllerCombat>();
        controller.Initialize(adapter);
        return controller;
    }

    /// <summary>
    /// The three arrays must not be null, because foreach over a null array throws; null entries
    /// inside them are skipped. Because names are the keys, two different animations with the same
    /// name keep only the last.
    /// </summary>
    public override void SetupAnimator(MeshAnimator animator)
    {
        base.SetupAnimator(animator);

        Dictionary<string, MeshAnimation> dict = new Dictionary<string, MeshAnimation>();
        AddAnimation(dict, idle);
        AddAnimation(dict, combatReady);
        foreach (MeshAnimation anim in defaultAttacks)
        {
            AddAnimation(dict, anim);
        }
        AddAnimation(dict, ability);
        foreach (MeshAnimation anim in locomotions)
        {
            AddAnimation(dict, anim);
        }
        AddAnimation(dict, stun);
        AddAnimation(dict, throwAir);
        AddAnimation(dict, throwDown);
        AddAnimation(dict, down);
        AddAnimation(dict, standUpDown);
        foreach (MeshAnimation anim in dies)
        {
            AddAnimation(dict, anim);
        }
        AddAnimation(dict, toVictory);
        AddAnimation(dict, victory);

        var values = dict.Values;
        // If nothing is assigned, the animator keeps its previous animations and default.
        if (values.Count > 0)
        {
            animator.animations = new MeshAnimation[values.Count];
            values.CopyTo(animator.animations, 0);
            // The default is the first value the dictionary enumerates, which is not a documented
            // order.
            animator.defaultAnimation = animator.animations[0];
        }
    }
}
