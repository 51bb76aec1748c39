/*
 * Tapping the house plays a click sound and switches to the manor context.
 */
using net.velmevel.proto;
using UnityEngine;

public class CampaignHouse : CampaignRegionObject
{
    void OnTap(TapGesture gesture)
    {
        SoundMgr.PlayUISound("campaign_house_click");
        ClientContext.Instance.SwitchTo(ContextNodeType.Manor);
    }
}
