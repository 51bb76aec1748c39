/*
 * Nothing is shown until PassbyObject is set: its setter keeps the UIChestOpenInfo and rebuilds
 * the grid from its items, and the same object's infoProvider later handles the return button. The
 * info must therefore arrive before the return button can do anything.
 */
using UnityEngine;

/// <summary>
/// The screen "ChestOpen": shows what an opened chest gave (UIChestOpenInfo), one UIChestOpenItem
/// per item, announces each hero among them through the provider, and goes back through it.
/// </summary>
public class GameScreenChestOpen : MonoBehaviour, IGameScreen
{
    public UIButton buttonReturn;
    public UIGrid gridItems;
    public GameObject itemPrefab;

    /// <summary>
    /// Stays null until PassbyObject receives a UIChestOpenInfo; while null, the return button does
    /// nothing.
    /// </summary>
    private UIChestOpenInfo m_info;

    void Awake()
    {
        if (buttonReturn != null)
        {
            EventDelegate.Add(buttonReturn.onClick, OnButtonReturnClicked);
        }
    }

    public void OnButtonReturnClicked()
    {
        if (m_info != null)
        {
            m_info.infoProvider.ExitChestOpen();
        }
    }

    public object PassbyObject
    {
        set
        {
            m_info = value as UIChestOpenInfo;
            // A value of any other type leaves m_info null, so the grid keeps its old rows and the
            // return button stops working.
            if (m_info == null)
            {
                Debug.LogError("Passby of screen \"ChestOpen\" should be UIChestOpenInfo");
                return;
            }
            SetContent();
        }
    }

    private void SetContent()
    {
        if (gridItems != null)
        {
            // Clearing first means a second PassbyObject replaces the rows instead of adding to
            // them.
            gridItems.transform.ClearChildren();
        }
        foreach (UIChestItemInfo item in m_info.items)
        {
            if (gridItems != null && itemPrefab != null)
            {
                UIChestOpenItem view = NGUITools.AddChild(gridItems.gameObject, itemPrefab).GetComponent<UIChestOpenItem>();
                if (view != null)
                {
                    view.SetInfo(item);
                    view.SetPressable(true);
                }
            }
            // Heroes are announced even when the grid or prefab is missing and no row is built for
            // them.
            if (item.IsDisplayHero)
            {
                m_info.infoProvider.ChestGetNewHero(item.id, false);
            }
        }
        if (gridItems != null)
        {
            gridItems.Reposition();
        }
    }

    public void OnVisibleWithoutTransition()
    {
    }

    public bool BeginTransitionIn()
    {
        return false;
    }

    public bool BeginTransitionOut()
    {
        return false;
    }
}
