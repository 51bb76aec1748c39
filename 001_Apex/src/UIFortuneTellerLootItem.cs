/*
 * Shows a loot entry's icon and count and toggles a selection marker. The count label is hidden
 * when the count is 1 or less, and unassigned references are skipped.
 */
using UnityEngine;

public class UIFortuneTellerLootItem : MonoBehaviour
{
	public UILabel valueCount;
	public Transform icon;
	public Transform select;
	
	public void SetContent(UIFortuneTellerLootItemInfo itemInfo)
	{		
		if (icon != null)
		{
			UIUtility.SetImage(icon, itemInfo.icon);
		}
		if (valueCount != null)
		{
			NGUITools.SetActive(valueCount.gameObject, itemInfo.count > 1);
			valueCount.text = itemInfo.count.ToString();
		}
	}
	
	public void SetSelect(bool value)
	{
		if (select != null)
		{
			NGUITools.SetActive(select.gameObject, value);
		}
	}
}
