/*
 * Building dialog that adds a description label: OnOpen expects a UIBuildingInfo passby and fills
 * the title, icon and description through SetInfo.
 */
using UnityEngine;

public abstract class GameDialogBuildingInfo : GameDialogBuilding
{
    public UILabel labelDescription;

    protected override void SetInfo(UIBuildingInfo info)
    {
        // The base fills the title and icon first and stores the info.
        base.SetInfo(info);

        if (info == null)
        {
            return;
        }

        if (labelDescription != null)
        {
            UIUtility.SetLocal(labelDescription, info.description);
        }
    }

    public override bool OnOpen(object passby)
    {
        UIBuildingInfo info = passby as UIBuildingInfo;
        if (info == null)
        {
            Debug.LogError("Passby of dialog \"BuildingInfo\" should be UIBuildingInfo");
            return false;
        }
        SetInfo(info);

        return false;
    }
}
