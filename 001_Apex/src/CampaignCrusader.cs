/*
 * Tapping this campaign node opens the crusader context, but only while the crusader mode reports
 * itself enabled.
 */
using net.velmevel.proto;
using UnityEngine;

public class CampaignCrusader : CampaignNode
{
    public override bool IgnoreDifficulty
    {
        get { return true; }
    }

    public override void OnTapCallback()
    {
       
        // When the crusader mode is disabled, the tap does nothing.
        if (CrusaderMgr.Instance.IsCrusaderEnable())
        {
            ClientContext.Instance.SwitchIn(ContextNodeType.Crusader);
        }
    }
}
