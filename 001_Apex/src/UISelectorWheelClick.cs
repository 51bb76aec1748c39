/*
 * Forwards an NGUI click on a wheel slot to the nearest UISelectorWheel among its parents, passing
 * this slot's Transform.
 */
using UnityEngine;

[AddComponentMenu("DOAR/UI/UISelectorWheelClick")]
public class UISelectorWheelClick : MonoBehaviour, IDisableObfuscation
{
	void OnClick()
	{
		UISelectorWheel wheelControl = NGUITools.FindInParents<UISelectorWheel>(gameObject);
		if(wheelControl != null)
		{
			wheelControl.ItemSelected(transform);
		}
	}
}
