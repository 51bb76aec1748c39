/*
 * Adds nothing to CampaignFadeObject; region objects such as the house derive from it.
 */
using UnityEngine;

public class CampaignRegionObject : CampaignFadeObject
{
}
