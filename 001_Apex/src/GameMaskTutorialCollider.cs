/*
 * Forwards clicks on this collider upward as HandleMaskTap; a receiver is optional.
 */
using UnityEngine;

public class GameMaskTutorialCollider : MonoBehaviour, IDisableObfuscation
{
    private void OnClick()
    {
        SendMessageUpwards("HandleMaskTap", SendMessageOptions.DontRequireReceiver);
    }
}
