/*
 * Adds storage fields to the building info dialog: after the base SetInfo, the current resource
 * amount and capacity are written as plain numbers. GameDialogWareHouseInfo is its concrete form
 * and registers under "WareHouseInfo" in Awake.
 */
using UnityEngine;
using I2.Loc;

public abstract class GameDialogStorageInfo :
    GameDialogBuildingInfo
{
    #region Inspector
    public UILabel labelResource = null;
    public UILabel labelCapacity = null;
    #endregion

    protected override void SetInfo(UIBuildingInfo info)
    {
        base.SetInfo(info);

        var storageInfo = info as UIBuildingInfoStorage;
        // Non-storage info keeps the base fields but leaves both storage labels unchanged.
        if(storageInfo == null)
        {
            Debug.LogError("Passby of dialog \"StorageBuildingInfo\" should be UIBuildingInfoStorage");
            return;
        }
          
        if(labelResource != null)
        {
            labelResource.text = string.Format("{0}", storageInfo.resourceCurrent);
        }
        if(labelCapacity != null)
        {
            labelCapacity.text = string.Format("{0}", storageInfo.capacityCurrent);
        }
    }
}

public class GameDialogWareHouseInfo :
    GameDialogStorageInfo
{
    #region Unity
    void Awake()
    {
        Init("WareHouseInfo");
    }
    #endregion
}
