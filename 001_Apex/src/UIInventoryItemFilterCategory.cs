/*
 * Matches inventory entries against one UIInventoryItemCategory, given either as an item component
 * or as a transform from a list.
 */
using UnityEngine;

public class UIInventoryItemFilterCategory : IInventoryItemFilter
{
	private UIInventoryItemCategory m_category;

	public UIInventoryItemFilterCategory(UIInventoryItemCategory category)
	{
		m_category = category;
	}
	
	public bool Filter(UIInventoryItem item)
	{
		return item.Info != null ? item.Info.category == m_category : false;
	}
	
	public bool Filter(Transform item)
	{
        // For the Rune category, any transform carrying a UIRuneListItem passes without its data
        // being checked. For other categories, the transform needs a UIInventoryItem whose Info is
        // non-null and has the same category.
        if (m_category == UIInventoryItemCategory.Rune)
        {
            var rune = item.GetComponent<UIRuneListItem>();
            if(rune != null)
            {
                return true;
            }
        }
        else
        {
            var inventoryItem = item.GetComponent<UIInventoryItem>();
            if (inventoryItem != null)
		    {
                return Filter(inventoryItem);
		    }
        }

        return false;
	}
}
