/*
 * Wraps each caller object in a new copy of the selectorItem prefab, lays the wrappers out on an
 * NGUI grid, and reports clicks back as the caller's object rather than the wrapper. AddItem
 * builds the wrapper and records the caller-to-wrapper pair in myGridItems. OnSelectorItemClick
 * searches that map by wrapper to find the key it passes to ItemSelectedDelagate. A Reposition
 * request made before Start is held until Start runs. When adjustMaxLine is set, the cells per
 * line are worked out from the parent panel width once, and again after each screen resize. The
 * grid expects its parent to hold both a UIPanel and a UIScrollView.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("DOAR/UI/UISelectorGrid")]
public class UISelectorGrid : UIGrid
{
    /// <summary>
    /// Copied into each wrapper's UISelectorClick when the item is added, so changing it later
    /// leaves existing items as they were.
    /// </summary>
    public bool				centerOnClick = true;
    public GameObject		selectorItem;
    public bool				adjustMaxLine = false;
    
    /// <summary>
    /// Cleared after one width adjustment; ScreenSizeChanged sets it again so the next Reposition
    /// works out the layout anew.
    /// </summary>
    bool			performAdjustment = true;
    
    bool			m_horizontalIndicator = true;
    public bool HorizontalIndicator
    {
        get { return m_horizontalIndicator; }
        set { m_horizontalIndicator = value; }        
    }
    
    bool			m_verticalIndicator = true;
    public bool	VerticalIndicator
    {
        get	{ return m_verticalIndicator; }
        set	{ m_verticalIndicator = value; }        
    }
    
    /// <summary>
    /// Keyed by the caller's object and valued by its wrapper, one entry per AddItem call; adding
    /// the same object twice throws from Dictionary.Add.
    /// </summary>
    Dictionary<GameObject, GameObject>	myGridItems = new Dictionary<GameObject, GameObject>();
    
    UISelectorGrid.OnItemSelected		itemSelectedDelagate;
    public UISelectorGrid.OnItemSelected	ItemSelectedDelagate
    {
        get	{ return itemSelectedDelagate; }
        set	{ itemSelectedDelagate = value; }
    }
    
    UIPanel			myPanel;
    bool			hasStarted = false;
    /// <summary>
    /// Records a Reposition call that came before Start, so Start can replay it once.
    /// </summary>
    bool			repositionBeforeStart = false;
    
    void Awake()
    {
        // The panel's width and height drive the adjustMaxLine layout in Reposition.
        myPanel = transform.parent.GetComponent<UIPanel>();
        //--- NGUI's UICamera screen size issue ---
        UICamera.onScreenResize += ScreenSizeChanged;
        //-----------------------------------------
    }
    
    void OnDestroy()
    {
        UICamera.onScreenResize -= ScreenSizeChanged;
    }
    
    protected override void Start()
    {
        base.Start();
        hasStarted = true;
        if(repositionBeforeStart)
        {
            repositionBeforeStart = false;
            Reposition();
        }
    }
    
    #region internal
    
    /// <summary>
    /// Receives the clicked wrapper's Transform as a UnityEngine.Object and logs an error for
    /// anything else. The lookup is a linear scan over the map's values, and the delegate is called
    /// for every key whose wrapper matches.
    /// </summary>
    public void OnSelectorItemClick(UnityEngine.Object inObject)
    {
        Transform selectedTransform = inObject as Transform;
        
        if(selectedTransform != null)
        {
            //She select item
            if(itemSelectedDelagate != null)
            {
                foreach(KeyValuePair<GameObject, GameObject> pair in myGridItems)
                {
                    if(pair.Value == selectedTransform.gameObject)
                    {
                        itemSelectedDelagate(pair.Key.transform);
                    }
                }
            }
            else
            {
                Debug.LogError("OnSelectorItemClick(), itemSelectedDelagate is null!");
            }
        }
        else
        {
            Debug.LogError("OnSelectionItemClick(), item is null!");
        }
    }
    #endregion
    
    public void AddItem(GameObject inObject, bool addComplete, string inOption)
    {
        if(inObject != null)
        {
            GameObject selectorItemIns = GameObject.Instantiate(selectorItem);

            if(selectorItemIns != null)
            {
                selectorItemIns.transform.localPosition = new Vector3(0, 0, 0);
                selectorItemIns.transform.parent = transform;
                // Unity keeps the world transform when the parent is set, so the local scale is
                // reset to one after reparenting.
                selectorItemIns.transform.localScale = new Vector3(1, 1, 1);
                
                UISelectorClick itemClickControl = selectorItemIns.GetComponent<UISelectorClick>();
                if(itemClickControl != null)
                {
                    itemClickControl.centerOnClick = centerOnClick;
                    itemClickControl.Option = inOption;
                }
                
                inObject.transform.parent = selectorItemIns.transform;
                inObject.transform.localPosition = new Vector3(0, 0, 0);
                inObject.transform.localScale = new Vector3(1, 1, 1);
                
                myGridItems.Add(inObject, selectorItemIns);
            }
        }
        
        // Pass addComplete as true only with the last item of a batch, so the grid is laid out
        // once rather than after every add.
        if(addComplete == true)
        {
            Reposition();
        }
    }
    
    public void ResetPosition()
    {
        transform.parent.GetComponent<UIScrollView>().ResetPosition();
    }
    
    public void SetFocus(GameObject inObject)
    {
        // Null or unknown objects are ignored. SendMessage dispatches by name to components on the
        // wrapper.
        if(inObject != null && myGridItems.ContainsKey(inObject))
        {
            myGridItems[inObject].SendMessage("SetFocus");
            myGridItems[inObject].SendMessage("ActivateButton");
        }
    }
    
    public void Clear()
    {
        // Each wrapper is deactivated and detached before Destroy, which only takes effect at the
        // end of the frame, so it leaves the grid at once. Caller objects parented under the
        // wrappers are destroyed along with them.
        foreach(GameObject selectorItemOut in myGridItems.Values)
        {
            selectorItemOut.SetActive(false);
            selectorItemOut.transform.parent = null;
            GameObject.Destroy(selectorItemOut);
        }
        
        myGridItems = new Dictionary<GameObject, GameObject>();
    }
    
    public override void Reposition()
    {
        if(hasStarted == false)
        {
            repositionBeforeStart = true;
            return;
        }
        
        if(adjustMaxLine == true)
        {
            if(performAdjustment == true)
            {
                // This adjustment should be executed only once
                //  The x of gridItems can be adjusted in ScreenSizeChanged
                performAdjustment = false;
                
                // Re-calculate max line
                int panelMaxLine = (int)(myPanel.width / cellWidth);
                // Integer truncation: a panel 800 wide with cellWidth 150 gives 5 cells per line.
                maxPerLine = panelMaxLine;
                
                // Re-locate the positon
                float gridItemPartialXGap = cellWidth * panelMaxLine / 2.0f * -1.0f + cellWidth / 2.0f;
                float gridItemPartialYGap = myPanel.height / 2.0f - cellHeight / 2.0f;
                Vector3 gridPartialGap = new Vector3(gridItemPartialXGap, gridItemPartialYGap, transform.localPosition.z);
                transform.localPosition = gridPartialGap;
            }
        }
        
        base.Reposition();        
    }
    #region Utility
    /// <summary>
    /// Hooked to UICamera.onScreenResize in Awake; it re-arms the one-time adjustment and lays the
    /// grid out again.
    /// </summary>
    void ScreenSizeChanged()
    {
        if(adjustMaxLine == true)
        {
            performAdjustment = true;
            Reposition();
        }
    }
    #endregion
    
    //--- Delegate Area ---
    public delegate void OnItemSelected(Transform item);
}
