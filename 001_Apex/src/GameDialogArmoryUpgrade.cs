/*
 * Fills the armory upgrade dialog: after the base class sets the shared fields, it shows the
 * current capacity, the gain to the next level and the items the upgrade unlocks, but only when
 * the info is a UIBuildingInfoArmory. Each label or panel is optional and skipped when unassigned.
 */
using UnityEngine;
using net.velmevel.proto;

public class GameDialogArmoryUpgrade : GameDialogBuildingUpgrade
{
    public UILabel labelStat;
    public UILabel labelStatChange;
    public UIArmoryNewItemPanel newItems;

    void Awake()
    {
        this.Init("ArmoryUpgrade");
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

        if (labelStat != null)
        {
            labelStat.text = string.Format("{0}", data.capacityCurrent);
        }

        if(labelStatChange != null)
        {
            // Shows the capacity gain; for example, current 20 and next 25 gives "+ 5".
            labelStatChange.text = string.Format("+ {0}", (data.capacityNext - data.capacityCurrent));
        }

        if(newItems != null)
        {
            newItems.CreateNewItems(data.newItems);
        }
    }
}
