/*
 * A SoundObject whose source always uses the UICombat sound settings.
 */
using UnityEngine;

public class UICombatSoundObject : SoundObject 
{
    protected override void Start()
    {
        sourceType = "UICombat";
        base.Start();
    }
}
