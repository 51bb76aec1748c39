/*
 * Base hook, called by a campaign node for each of its activers; this version does nothing.
 */
using UnityEngine;

public class CampaignNodeActiver : MonoBehaviour
{
    public virtual void Active(CampaignNode node, bool active)
    {
    }
}
