/*
 * Keeps the icon string chosen for a selectable player-icon toggle and, when a texture widget is
 * assigned, shows that icon on it.
 */
using UnityEngine;

public class UIPlayerIconSelectHelper : MonoBehaviour
{
    public UIToggle btnTarget;
    public UITexture iconValue;
    public string iconStr=string.Empty;

    public void SetInfo(string value)
    {
        iconStr = value;
        if (iconValue != null)
        {
            UIUtility.SetTexture(iconValue, value);
        }
    }
}
