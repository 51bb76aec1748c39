/*
 * Lists the selectable towers in a scrolling grid and lets the player swap the current tower.
 * OnOpen keeps the passed provider and rebuilds the grid from its selectable towers. Each item
 * gets a back-reference to this dialog, so a choice comes back through ChangeTower, which tells
 * the provider and closes the dialog. Layout waits until every item has been added; then the grid
 * is repositioned and the scroll view reset.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameDialogBattleTowerSelect : MonoBehaviour, IGameDialog
{
    private IBattleEditFortressTeamInfoProvider m_infoProvider;

    public UIButton bckButton;
    public UIGrid grid;
    public UIScrollView scrollView;

    public GameObject towerItemPrefab;

    public virtual bool OnOpen(object passby)
    {
        IBattleEditFortressTeamInfoProvider infoProvider = passby as IBattleEditFortressTeamInfoProvider;
        if (infoProvider == null)
        {
            Debug.LogError("Passby of dialog \"Inventory\" should implement IInventoryInfoProvider");
            return false;
        }

        m_infoProvider = infoProvider;
        // The provider is stored before the items are built because ChangeTower needs it later.
        CreateMenuItems(m_infoProvider.GetSelectableTowers());

        return false;
    }

    public virtual bool OnClose()
    {
        return false;
    }

    private void Start()
    {
        if (bckButton != null)
        {
            EventDelegate.Add(bckButton.onClick, OnButtonBackClick);
        }
    }

    private void OnButtonBackClick()
    {
        GameUI.CloseDialog("BattleTowerSelect");
    }

    private void CreateMenuItems(ICollection<UIEditTeamSelectShootingTower> towers)
    {
        if (grid == null)
        {
            return;
        }
        // Old children are removed first, so reopening the dialog does not stack a second set of
        // items.
        OUtility.ClearChildren(grid.transform);

        if (towers != null)
        {
            foreach (var item in towers)
            {
                CreateTower(item, grid.gameObject);
            }
        }

        // A zero-delay Invoke runs the layout on a later update rather than inside this call,
        // after every item exists.
        Invoke("FilterAndSortMenuItems", 0f);
    }

    private GameObject CreateTower(UIEditTeamSelectShootingTower info, GameObject root)
    {
        if (towerItemPrefab == null)
        {
            return null;
        }
        GameObject tower = NGUITools.AddChild(root, towerItemPrefab);
        tower.name = towerItemPrefab.name;

        var item = tower.GetComponent<UIBattlePvpEditTeamSelectTowerItem>();
        if (item != null)
        {
            item.SetContent(info);
            // This owner link is how an item reaches ChangeTower on this dialog.
            item.owner = this;
        }
        

        return tower;
    }

    public void ChangeTower(string type)
    {
        m_infoProvider.ChangePvpTower(type);
        OnButtonBackClick();
    }

    private void FilterAndSortMenuItems()
    {
        if (grid == null)
        {
            return;
        }
        grid.Reposition();

        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }
}
