/*
 * Drives an NGUI wrap-content list as an endless wheel. As the base class recycles item slots
 * during scrolling, the hook overrides keep a running window of logical indices, indexLow to
 * indexHigh. Each recycled slot is passed with its new index to ItemUpdateDelagate. These indices
 * have no bounds and may go negative; IndexWrap maps them onto a fixed number of values. Clicks
 * arrive at ItemSelected, which hands on the slot's first child.
 */
using UnityEngine;

[AddComponentMenu("DOAR/UI/UISelectorWheel")]
public class UISelectorWheel : UIWrapContentMod
{
    //------------
    //  Override Wrap
    //------------
    public static int IndexWrap(int index, int count)
    {
        // count must be non-zero. C#'s % keeps the sign of the index, which is why negative
        // indices need their own branch.
        if (index >= 0)
        {
            // index, say, is 4, count = 3 (3 slot in total), then return 1
            // index, say, is 3, count = 3 (3 slot in total), then return 0
            index = index % count;
        }
        else
        {
            // index, say, is -1, count = 3 (3 slot in total), then return 2, count + index % count
            // index, say, is -2, count = 3 (3 slot in total), then return 1
            // index, say, is -3, count = 3 (3 slot in total), then return 0, count could also be 3
            index = (count + index % count);
            // Reached when the index is an exact negative multiple of count: -3 % 3 is 0, count +
            // 0 gives 3, and this folds it to 0.
            if (index == count)
            {index = 0;}
        }
        return index;
    }
    
    
    /// <summary>
    /// The logical indices of the first and last slot; they always differ by the slot count minus
    /// one.
    /// </summary>
    private int indexLow;
    private int indexHigh;
    
    private OnItemUpdate itemUpdateDelagate;
    public OnItemUpdate	ItemUpdateDelagate
    {
        get	{ return itemUpdateDelagate; }
        set	{ itemUpdateDelagate = value; }
    }
    
    private OnItemSelected itemSelectedDelagate;
    public OnItemSelected ItemSelectedDelagate
    {
        get	{ return itemSelectedDelagate; }
        set	{ itemSelectedDelagate = value; }
    }
    
    //---------
    // Override Hook
    //---------
    // After creating items, update the content
    override protected void InitialItemUpdate(BetterList<Transform> items)
    {
        indexLow = 0;
        indexHigh = (items.size - 1);
        
        int indexTmp = indexLow;
        foreach(Transform item in items)
        {
            ItemUpdate(item, indexTmp ++);
        }
    }
    
    // Initial Selection
    override protected void InitialSelection(BetterList<Transform> items)
    {
        if(items.size > 0)
        {
            // Sends OnClick to the first slot so a value is selected when the wheel loads.
            items[0].SendMessage("OnClick");
        }
    }
    
    // Increate scroll
    override protected void ScrollIncrement(BetterList<Transform> items)
    {
        // Each slot in items has moved from the low end to the high end. The window shifts up by
        // one per slot, and the moved slot takes the new high index. A window of 0..4 with two
        // slots moved becomes 2..6, and those slots get 5 and 6.
        foreach(Transform item in items)
        {
            indexLow ++;
            indexHigh ++;
            ItemUpdate(item, indexHigh);
        }
    }
    
    // Decrease scroll
    override protected void ScrollDecrement(BetterList<Transform> items)
    {
        // Walks backwards so the first slot in the list ends with the lowest index. A window of
        // 5..9 with two slots becomes 3..7; items[1] gets 4 and items[0] gets 3.
        for(int i = (items.size - 1); i >= 0; i --)
        {
            indexLow --;
            indexHigh --;
            ItemUpdate(items[i], indexLow);
        }
    }
    
    //---------
    // SelectorWheelCtrl Hook
    //---------
    //
    //	1. The item passed in is the parent of the real item
    //	2. In order to ease mistakes on should not mistaken the real item for the item passed in (unless item.childCount == 0)
    //	3.[SOLVED ISSUE] For some reason (NGUI Framework issue?), the wheel items are "hit" on 2 sides, pick the largest number to find the digit.
    //	
    //	#1 is resolved after a guardGameObject is created for each wheel item
    //	#2 is believed to be resolved as a side effect of #1
    //
    public void ItemSelected(Transform item)
    {
        if(itemSelectedDelagate != null)
        {
            // Passes the slot's first child, which UISelectorWheelCtrl adds as a guard object on
            // the slot's first update, or the slot itself when no child exists yet.
            itemSelectedDelagate(item.childCount > 0 ? item.GetChild(0) : item);
        }
    }
    #region internal
    private void ItemUpdate(Transform item, int index)
    {
        if(itemUpdateDelagate != null)
        {
            // Before a guard child exists, the slot itself is passed so that UISelectorWheelCtrl
            // can create and attach one.
            if(item.childCount > 0)
            {
                itemUpdateDelagate(item.GetChild(0), index);
            }
            else
            {
                itemUpdateDelagate(item, index);
            }
        }
    }
    #endregion
    
    //--- Delegate Area ---
    public delegate void OnItemUpdate(Transform item, int index);
    public delegate void OnItemSelected(Transform item);
}
