/*
 * Forwards a click as HandleTutorialTextTap to this object and its ancestors, with no error if
 * nothing handles it.
 */
using UnityEngine;

public class GameTutorialTextCollider : MonoBehaviour, IDisableObfuscation
{
    void OnClick()
    {
        SendMessageUpwards("HandleTutorialTextTap", SendMessageOptions.DontRequireReceiver);
    }
}
