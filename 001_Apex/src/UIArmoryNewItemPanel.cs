/*
 * Rebuilds a grid of UIArmoryNewItem entries from a list. It clears the existing children,
 * instantiates the prefab once per item and repositions the grid. Without a grid or a prefab it
 * does nothing. A null list leaves the grid empty.
 */
using System.Collections.Generic;
using UnityEngine;
using net.velmevel.proto;

public class UIArmoryNewItemPanel : MonoBehaviour
{
    public UIGrid grid;
    public GameObject newItemPrefab;

    public void CreateNewItems(IList<ResArmoryItemInfo> newItems)
    {
        if (grid == null || newItemPrefab == null)
        {
            return;
        }

        OUtility.ClearChildren(grid.transform);

        if (newItems != null)
        {
            foreach (var item in newItems)
            {
                CreateNewItem(item);
            }
        }

        grid.Reposition();
    }

    private GameObject CreateNewItem(ResArmoryItemInfo info)
    {
        GameObject go = NGUITools.AddChild(grid.gameObject, newItemPrefab);

        // If the prefab has no UIArmoryNewItem, the instance is destroyed and that item is
        // skipped. The return value is not used by CreateNewItems.
        var item = go.GetComponent<UIArmoryNewItem>();
        if (item == null)
        {
            GameObject.Destroy(go);
            return null;
        }

        item.SetInfo(info);

        return go;
    }
}
