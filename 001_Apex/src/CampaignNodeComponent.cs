/*
 * Base class for node add-ons. Awake finds the CampaignNode on the same object when none is
 * assigned, removes itself if there is none, and otherwise calls OnAwake.
 */
using UnityEngine;

public class CampaignNodeComponent : MonoBehaviour
{
    public CampaignNode node_owner;

    void Awake()
    {
        if (node_owner == null)
        {
            node_owner = GetComponent<CampaignNode>();

            if (null == node_owner)
            {
                DestroyImmediate(this);
                return;
            }
        }

        OnAwake();
    }

    protected void DestorySelf()
    {
        DestroyImmediate(this);
    }

    protected virtual void OnAwake()
    {

    }
}
