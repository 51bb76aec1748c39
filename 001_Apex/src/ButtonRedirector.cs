/*
 * Forwards a click as the named message to the target, or up the parent chain when no target is
 * set.
 */
using UnityEngine;

public class ButtonRedirector : MonoBehaviour, IDisableObfuscation
{
    public GameObject target;
    public string     message = "OnClick";

    private void OnClick()
    {
        if(target != null)
        {
            target.SendMessage(message);
        }
        else
        {
            SendMessageUpwards(message);
        }
    }

}
