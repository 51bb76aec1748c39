/*
 * Adds nothing to CampaignFadeObject; world map objects derive from it.
 */
using UnityEngine;

public class CampaignWorldObject : CampaignFadeObject
{

}
