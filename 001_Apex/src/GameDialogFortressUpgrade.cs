/*
 * Fortress upgrade dialog. After the base class fills in its info, it rebuilds a grid with one
 * item for each next upgrade tower from the info provider. It then repositions the grid through a
 * zero-delay Invoke, which runs later rather than right away.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameDialogFortressUpgrade : GameDialogBuildingUpgrade
{
    public UIGrid grid;
    public GameObject fortressUpgradeItemPrefab;

    void Awake()
    {
        Init("FortressUpgrade");
    }

    protected override void SetInfo(UIBuildingInfo info)
    {
        base.SetInfo(info);

        CreateMenuItems(info.infoProvider.GetNextUpgradeTowers());
    }

    private void CreateMenuItems(ICollection<UIFortressUpgradeTowerInfo> towers)
    {
        if (grid == null)
        {
            return;
        }

        // Old items are cleared first, so each SetInfo call replaces the list rather than adding
        // to it.
        OUtility.ClearChildren(grid.transform);

        if (towers != null)
        {
            foreach (var tower in towers)
            {
                CreateTowerUpgradeItem(tower, grid.gameObject);
            }
        }

        // hack: Avoid menu items getting squished
        Invoke("FilterAndSortMenuItems", 0.0f);
    }

    private GameObject CreateTowerUpgradeItem(UIFortressUpgradeTowerInfo info, GameObject root)
    {
        // Without a prefab nothing is created and null is returned; CreateMenuItems ignores the
        // result.
        if (fortressUpgradeItemPrefab == null)
        {
            return null;
        }

        GameObject go = NGUITools.AddChild(root, fortressUpgradeItemPrefab);
        go.name = fortressUpgradeItemPrefab.name;

        UIFortressUpgradeItem item = go.GetComponent<UIFortressUpgradeItem>();
        if (item != null)
        {
            // An item with no UIFortressUpgradeItem stays in the grid with the prefab's default
            // content.
            item.SetContent(info);
        }

        return go;
    }

    private void FilterAndSortMenuItems()
    {
        if (grid == null)
        {
            return;
        }

        grid.Reposition();
    }
}
