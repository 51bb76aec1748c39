/*
 * Fills the armory info dialog: after the base class sets the shared building fields, labelStat
 * shows the current capacity when the info is a UIBuildingInfoArmory; other types are logged and
 * keep only the base fields.
 */
using UnityEngine;
using net.velmevel.proto;

public class GameDialogArmoryInfo : GameDialogBuildingInfo
{
    public UILabel labelStat;

    void Awake()
    {
        this.Init("ArmoryInfo");
    }

    protected override void SetInfo(UIBuildingInfo info)
    {
        base.SetInfo(info);
        UIBuildingInfoArmory data = info as UIBuildingInfoArmory;
        if (data == null)
        {
            Debug.Log("Passby of dialog \"ArmoryUpgrade\" should be UIBuildingInfoArmory");
            return;
        }

        if(labelStat != null)
        {
            labelStat.text = string.Format("{0}", data.capacityCurrent);
        }
    }
}
