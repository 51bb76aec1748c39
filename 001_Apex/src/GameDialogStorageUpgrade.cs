/*
 * Extends the building-upgrade dialog for storage buildings. After the base SetInfo fills the
 * shared fields, this adds the current capacity and the capacity gained at the next level.
 */
using UnityEngine;

public abstract class GameDialogStorageUpgrade :
    GameDialogBuildingUpgrade
{
    #region Inspector
    public UILabel labelCapacityCurrent = null;
    public UILabel labelCapacityNext = null;
    #endregion

    protected override void SetInfo(UIBuildingInfo info)
    {
        base.SetInfo(info);

        var storageInfo = info as UIBuildingInfoStorage;
        // If info is not storage info, the base fields are already filled, but the capacity labels
        // keep their old text.
        if(storageInfo == null)
        {
            Debug.LogError("Passby of dialog \"StorageBuildingUpgrade\" should be UIBuildingInfoStorage");
            return;
        }

        if(labelCapacityCurrent != null)
        {
            labelCapacityCurrent.text = string.Format("{0}", storageInfo.capacityCurrent);
        }
        if(labelCapacityNext != null)
        {
            // Shows the gain rather than the next total; for example, capacityCurrent 1000 and
            // capacityNext 1500 show "+500".
            labelCapacityNext.text = string.Format("+{0}", storageInfo.capacityNext - storageInfo.capacityCurrent);
        }
    }
}
