/*
 * Passes selection changes from a level model up to its parent's OnSelectionChanged handler.
 */
using UnityEngine;

public class BuildingSelectHelper : MonoBehaviour, IDisableObfuscation
{
    void OnSelectionChanged(bool selected)
    {
        if (transform.parent != null)
        {
            transform.parent.SendMessage("OnSelectionChanged", selected, SendMessageOptions.DontRequireReceiver);
        }
    }
}
