/*
 * Links a UISelectorWheel to a swappable ISelectorWheelCtx that supplies the item visuals. On each
 * update the controller checks whether the slot already has a guard object. If not, it asks the
 * context for one, parents it under the slot and tracks it in wheelList. The context then fills it
 * for the given index. AttachWheel must be called before LoadCtx, which resets the context,
 * destroys the old guards and refreshes the wheel.
 */
using UnityEngine;
using System.Collections.Generic;

#region Wheel Ctx
public  interface ISelectorWheelCtx
{
    /* As wheel is refreshed then the context should be reset
     */
    void Reset();
    
    /* Create wheel item,
     *	the event OnClick also generates trigger on the parent of this wheel item 
     */
    GameObject CreateWheelItem();
    
    /* Callback to setup the wheel item for display
     */
    void OnWheelUpdate(Transform item, int index);
    
    /* Callback when a wheel item gets selected
     */
    void OnWheelSelect(Transform item);
}

#endregion

public class UISelectorWheelCtrl
{
    private UISelectorWheel myWheel;
    private ISelectorWheelCtx myCtx;
    
    private List<GameObject> wheelList = new List<GameObject>();
    
    public void AttachWheel(UISelectorWheel inWheel)
    {
        myWheel = inWheel;
        myWheel.ItemUpdateDelagate  += OnWheelUpdate;
        myWheel.ItemSelectedDelagate   += OnWheelSelect;
    }
    
    public void LoadCtx(ISelectorWheelCtx inCtx, bool reselect)
    {
        myCtx = inCtx;
        if(myCtx != null)
        {
            myCtx.Reset();
        }
        // Runs after Reset, so the old guards are gone before RefreshContents asks for new ones.
        UnloadCtx();
        
        myWheel.RefreshContents(reselect);
    }
    
    public void OnWheelUpdate(Transform item, int index)
    {
        if(myCtx == null)			{return;}
        // wheelList holds guards, not slots. When the wheel passes a bare slot this check fails
        // and a guard is created; afterwards the wheel passes the guard itself, which is found
        // here and updated in place.
        if(!wheelList.Contains(item.gameObject))
        {
            GameObject guardObject = myCtx.CreateWheelItem();
            wheelList.Add(guardObject);
            
            guardObject.transform.parent = item;
            guardObject.transform.localScale = item.localScale;
            guardObject.transform.localPosition = new Vector3(0, 0, 0);
            
            // From here on the context sets up the guard, not the slot.
            item = guardObject.transform;
        }
        myCtx.OnWheelUpdate(item, index);
    }
    
    public void OnWheelSelect(Transform item)
    {
        if(myCtx == null)			{return;}
        myCtx.OnWheelSelect(item);				
    }
    
    
    private void UnloadCtx()				
    {
        foreach(GameObject guardObject in wheelList)
        {
            // Detaching matters because Destroy is deferred to the end of the frame. A guard still
            // parented would be taken by the wheel as the slot's first child.
            guardObject.SetActive(false);
            guardObject.transform.parent = null;
            GameObject.Destroy(guardObject);
        }
        
        wheelList = new List<GameObject>();
    }
}
