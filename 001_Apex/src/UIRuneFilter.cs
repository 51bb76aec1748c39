/*
 * Stores a rune set's key and shows its icon texture; null info leaves both unchanged.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIRuneFilter : MonoBehaviour
{
    public UITexture icon;

    public string runeSet = string.Empty;

    public void SetContent(UIRuneSetInfo setInfo)
    {
        if (setInfo == null)
            return;

        runeSet = setInfo.set;

        if (icon != null)
        {
            UIUtility.SetTexture(icon, setInfo.iconStr);
        }
    }
}
