/*
 * Two campaign region background modes: Simple as 0 and Fade as 1.
 */
using UnityEngine;

public enum CampaignRegionBgType
{
    Simple = 0,
    Fade = 1,
}
