// Stand-in for the MeleeWeaponTrail script: the swipe trail a soldier's weapon emits while Emit is on. The
// stand-in draws nothing.
using UnityEngine;

public class MeleeWeaponTrail : MonoBehaviour
{
    public bool Emit;
}
