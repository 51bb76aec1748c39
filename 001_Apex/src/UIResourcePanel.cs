/*
 * Pushes a gem count and a collection of resource values into matching indicators, each found by a
 * linear search of the resources array on resource type. Types with no indicator are skipped, and
 * only the PvP currency also gets its capacity.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using net.velmevel.proto;

public class UIResourcePanel : MonoBehaviour
{
    public UIResourceIndicator[] resources;
    public UIResourceIndicator resGem;

    public void SetInfo(int gem, ICollection<UIResourceInfo> reses)
    {
        if (resGem != null)
        {
            resGem.ResValue = gem;
        }

        foreach (var res in reses)
        {
            var ind = FindResourceIndicator(res.resType);
            if (ind == null)
            {
                continue;
            }

            ind.ResValue = res.resValue;

            if (res.resType == ResourceType.ResPvpCurrency)
            {
                ind.CapacityValue = res.capacity;
            }
        }
    }

    private UIResourceIndicator FindResourceIndicator(ResourceType resType)
    {
        foreach (var ind in resources)
        {
            // The first match wins, so a duplicate type in the array leaves later entries unused.
            if (ind.resType == resType)
            {
                return ind;
            }
        }

        return null;
    }
}
