/*
 * Tapping enters the crusader's chapter region, but only if that chapter can be played.
 */
using net.velmevel.proto;
using UnityEngine;

public class CampaignWorldCrusader : CampaignWorldObject
{
    void OnTap(TapGesture gesture)
    {
        int chapter = CrusaderMgr.Instance.CrusaderChapter;
        if (CampaignMgr.Instance.CanDoChapter(chapter))
        {
            CampaignMgr.Instance.EnterRegion(chapter);
        }
    }
}
