/*
 * One logo choice: SetInfo stores the icon index that the pop-up panel reads back and shows that
 * alliance icon.
 */
using UnityEngine;

public class UIAllianceLogoSelectHelper : MonoBehaviour
{
	public int					iconIndex;
	public UIToggle				btnTarget;
	public UITexture			logoValue;

	public void SetInfo(int value)
	{
		iconIndex = value;

		if (logoValue != null)
			UIUtility.SetTexture(logoValue, UIUtility.GetAllianceIcon(value));
	}
}
