/*
 * Shows the player's deployable heroes, at most five, as a grid of items built from a prefab, and
 * tracks which one is selected. CreateHeros rebuilds the grid and defers its layout.
 * HandleHeroSelect highlights the matching item, swaps 3D and 2D portraits between the old and new
 * selection, and opens the ability popup. OnHeroPressRelease and OnHeroSelected forward upward as
 * OnPlayerPanelHeroSelected, and SetHeroDeployEffects passes an effect list to one item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICombatDeployHeroPanel : MonoBehaviour
{
    public const int MAX_HERO_COUNT = 5;

    public GameObject itemPrefab;
    public UIGrid grid;
    public bool isPlayer;
    public UIDeployPopInfoPanel popPanelNoSkill;
    public UIDeployPopInfoPanel popPanel;
    public GameObject deployAbilityEffectBarPrefab;

    /// <summary>
    /// Item whose portrait is currently in 3D; cleared whenever the grid is rebuilt.
    /// </summary>
    UIBattlePlayerHeroItem m_selectedItem;
    
    /// <summary>
    /// Every item with a matching heroID is highlighted and the rest are cleared; if several match,
    /// the last one becomes the selection. An id that matches nothing leaves no selection, so the
    /// previous item fades back to 2D.
    /// </summary>
    public void HandleHeroSelect(string id, UIArmyAbilityInfo ability, bool pressed)
    {
        if (grid != null)
        {
            UIBattlePlayerHeroItem selectedItem = null;

            UIBattlePlayerHeroItem[] items = grid.GetComponentsInChildren<UIBattlePlayerHeroItem>();
            foreach (UIBattlePlayerHeroItem item in items)
            {
                if (item.heroID == id)
                {
                    selectedItem = item;
                    item.SetHighLight(true);
                }
                else
                {
                    item.SetHighLight(false);
                }
            }

            if (m_selectedItem != selectedItem)
            {
                if(m_selectedItem != null && m_selectedItem.ui3DIcon != null)
                {
                    m_selectedItem.ui3DIcon.CrossfadeTo2D();
                }

                if(selectedItem != null && selectedItem.ui3DIcon != null)
                {
                    selectedItem.ui3DIcon.CrossfadeTo3D();
                }
                
                m_selectedItem = selectedItem;
            }
        }

        // The popups change only when both panels are assigned. A press whose ability has an
        // ability entry opens popPanel, a press without one opens popPanelNoSkill, and a release
        // or a null ability hides both.
        if(popPanel != null && popPanelNoSkill != null)
        {
            if(ability != null && pressed)
            {
                if (ability.ability != null)
                {
                    NGUITools.SetActive(popPanel.gameObject, true);
                    popPanel.SetContent(ability);
                }
                else
                {
                    NGUITools.SetActive(popPanelNoSkill.gameObject, true);
                    popPanelNoSkill.SetContent(ability);
                }
            }
            else
            {
                NGUITools.SetActive(popPanel.gameObject, false);
                NGUITools.SetActive(popPanelNoSkill.gameObject, false);
            }
        }
    }

    public void CreateHeros(IList<UIBattlePlayerHeroInfo> heros)
    {
        if ( grid == null )
        {
            return;
        }

        OUtility.ClearChildren(grid.transform);
        m_selectedItem = null;
        
        if ( heros == null || heros.Count == 0 )
        {
            return;
        }

        // Extra heroes are dropped: seven entries build only the first five.
        int count = Mathf.Min(MAX_HERO_COUNT, heros.Count);
        
        for ( int i = 0; i < count; i++ )
        {
            CreateHero(heros[i]);
        }

        // Reposition runs through Invoke with zero delay, so it happens after this call returns
        // rather than during it.
        Invoke("FilterAndSortItems", 0f);
    }

    void FilterAndSortItems()
    {
        if ( grid != null )
        {
            grid.Reposition();
        }
    }

    /// <summary>
    /// Called only from CreateHeros after grid has been checked. An instance without
    /// UIBattlePlayerHeroItem is destroyed. The passed hero's level is set to 0 before display,
    /// which changes the caller's object.
    /// </summary>
    void CreateHero(UIBattlePlayerHeroInfo hero)
    {
        if ( hero == null )
        {
            return;
        }

        if ( itemPrefab == null )
        {
            return;
        }

        GameObject go = NGUITools.AddChild(grid.gameObject, itemPrefab);
        UIBattlePlayerHeroItem item = go.GetComponent<UIBattlePlayerHeroItem>();
        if ( item == null )
        {
            UnityEngine.Object.Destroy(go);
            return;
        }
        item.iconIs3D = true;
        item.autoChangeTo3D = false;
        
        hero.level = 0;
        item.SetInfo(hero);
        item.SetClickable(false);
        item.SetPressable(true);

        item.SetHighLight(hero.status == HeroItemStatus.Selected);

        item.InitPress();
    }

    /// <summary>
    /// Forwards an empty id; DontRequireReceiver keeps the call silent when no parent handles it.
    /// </summary>
    void OnHeroPressRelease()
    {
        SendMessageUpwards("OnPlayerPanelHeroSelected", string.Empty, SendMessageOptions.DontRequireReceiver);
    }

    void OnHeroSelected(UIBattlePlayerHeroItem heroItem)
    {
        SendMessageUpwards("OnPlayerPanelHeroSelected", heroItem.heroID, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Only the first item with a matching id receives the effects.
    /// </summary>
    public void SetHeroDeployEffects(string id, IList<string> effects)
    {
        UIBattlePlayerHeroItem[] items = grid.GetComponentsInChildren<UIBattlePlayerHeroItem>();

        foreach ( UIBattlePlayerHeroItem item in items )
        {
            if ( item.heroID != id )
            {
                continue;
            }

            item.SetDeployEffects(effects, deployAbilityEffectBarPrefab);
            break;
        }
    }

}
