using System;
using UnityEngine;

/// <summary>
/// The campaign map of the scene: its chapter areas. onChapterTap tells which chapter the player
/// went into by tapping it on the map.
/// </summary>
public class CampaignMap : MonoBehaviour, IDisableObfuscation
{
    private static CampaignMap s_instance;

    public static CampaignMap Instance
    {
        get { return s_instance; }
    }

    public event Action<int> onChapterTap = delegate (int chapter) { };

    public CampaignRegionArea[] areas = new CampaignRegionArea[0];

    void Awake()
    {
        s_instance = this;
        CampaignMgr.Instance.onChapterEnter += HandleChapterEnter;
    }

    void OnDestroy()
    {
        CampaignMgr.Instance.onChapterEnter -= HandleChapterEnter;
        if (s_instance == this)
        {
            s_instance = null;
        }
    }

    private void HandleChapterEnter(int chapter)
    {
        onChapterTap(chapter);
    }

    public CampaignRegionArea GetArea(int chapter)
    {
        foreach (CampaignRegionArea area in areas)
        {
            if (area != null && area.chapter == chapter)
            {
                return area;
            }
        }
        return null;
    }
}
