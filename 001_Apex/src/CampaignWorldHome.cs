/*
 * Tapping always enters region 1.
 */
using net.velmevel.proto;
using UnityEngine;

public class CampaignWorldHome : CampaignWorldObject
{
    void OnTap(TapGesture gesture)
    {
        CampaignMgr.Instance.EnterRegion(1);
    }
}
