/*
 * Fills the barrack info dialog: the base class sets the shared building fields, and info that is
 * not a UIBuildingInfoBarrack is logged and left at that.
 */
using UnityEngine;
using net.velmevel.proto;

public class GameDialogBarrackInfo : GameDialogBuildingInfo
{
    public UILabel labelTroopInfantry;

    void Awake()
    {
        this.Init("BarrackInfo");
    }

    protected override void SetInfo(UIBuildingInfo info)
    {
        base.SetInfo(info);
        UIBuildingInfoBarrack data = info as UIBuildingInfoBarrack;
        if (data == null)
        {
            Debug.Log("Passby of dialog \"BarrackInfo\" should be UIBuildingInfoBarrack");
            return;
        }
    }
}
