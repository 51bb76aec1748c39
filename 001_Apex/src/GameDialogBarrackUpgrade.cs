/*
 * Fills the barrack upgrade dialog: after the base fields are set, labelMax shows the troop cap
 * and labelMaxNext shows how much the upgrade adds, for UIBuildingInfoBarrack data only.
 */
using UnityEngine;
using net.velmevel.proto;

public class GameDialogBarrackUpgrade : GameDialogBuildingUpgrade
{
    public UILabel labelMax;
    public UILabel labelMaxNext;

    void Awake()
    {
        this.Init("BarrackUpgrade");
    }

    protected override void SetInfo(UIBuildingInfo info)
    {
        base.SetInfo(info);
        UIBuildingInfoBarrack data = info as UIBuildingInfoBarrack;
        if (data == null)
        {
            Debug.Log("Passby of dialog \"BarrackUpgrade\" should be UIBuildingInfoBarrack");
            return;
        }

        UITroopInfo troopInfo = data.troop;

        if (this.labelMax != null)
        {
            this.labelMax.text = troopInfo.maxCount.ToString();
        }

        if (this.labelMaxNext != null)
        {
            // Shows the cap increase; for example, maxCount 20 and maxCountNext 30 gives "+10".
            this.labelMaxNext.text = string.Format("+{0}", troopInfo.maxCountNext - troopInfo.maxCount);
        }
    }
}
