using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// UI game things snapshot
/// </summary>
public class UIGameThingGainsSnapshot
{
	public IList<UIGameThingInfo> items;
	public string desc;
	public string title;
    public bool needLoc = true;
}


/// <summary>
/// UI gain info
/// </summary>
public class UIGameThingGainInfo : UIGameThingInfo
{
    /// <summary>
    /// Count held before the gain; the shown number runs from oldCount to oldCount + count.
    /// </summary>
    public int oldCount = 0;
}
