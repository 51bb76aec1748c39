/*
 * Extends the item view with a unit-type icon. After the base setup, it looks for stone unit data
 * on either the stone info or the stone detail type, and hides that icon.
 */
using UnityEngine;

public class UIInventoryItemStone : UIInventoryItem
{
	public UISprite iconUnitType;

    public override void SetInfo(UIInventoryItemInfo info, bool showQuantity = false)
	{
        base.SetInfo(info, showQuantity);
        
		UIInventoryItemInfoStoneSpecific unit = null; 
		var stoneInfo = info as UIInventoryItemInfoStone;
		if(stoneInfo != null)
		{
			unit = stoneInfo.unit;
		}
		else
		{
			var stoneDetail = info as UIInventoryItemDetailStone;
			if(stoneDetail != null)
			{
				unit = stoneDetail.unit;
			}
		}
		
		// If the info is neither stone type or has no unit, a warning is logged and iconUnitType
		// is left as it was.
		if(unit == null)
		{
			Debug.LogWarning("info should be UIInventoryItemInfoStone or UIInventoryItemDetailStone");
			return;
		}
		
		if(iconUnitType != null)
        {
            NGUITools.SetActive(iconUnitType.gameObject, false);
        }
	}

    public override void SetInfo(UIGameThingInfo reward)
    {
        base.SetInfo(reward);

        if (iconUnitType != null)
        {
            NGUITools.SetActive(iconUnitType.gameObject, false);
        }
    }
}
