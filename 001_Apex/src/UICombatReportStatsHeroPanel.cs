/*
 * Lists up to five heroes' combat stats in a grid and shows a detail pop panel beside the selected
 * hero. CreateHeros rebuilds the grid and stores the list, so OnHeroSelected can look up a hero's
 * detail by id. HandleHeroSelect then highlights the matching item, clears the highlight on the
 * others and places the pop panel level with the selected item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICombatReportStatsHeroPanel : MonoBehaviour {

    public const int MAX_HERO_COUNT = 5;
    
    public GameObject itemPrefab;
    public UIGrid grid;
    public bool isPlayer = false;

    public UICombatReportStatsPopPanel popPanel;


    IList<UICombatReportHeroStatsInfo> m_heros;

    void Disable() {
        if (!GameUI.IsVisible)
            m_heros = null;
    }

    private void HandleHeroSelect(string id, UICombatReportStatsDetail detail) {
        bool selectFlag = false;

        if (grid != null) {
            UIBattlePlayerHeroStatsItem[] items = grid.GetComponentsInChildren<UIBattlePlayerHeroStatsItem>();
            foreach (UIBattlePlayerHeroStatsItem item in items) {
                if (item.heroID == id) {
                    selectFlag = true;
                    item.SetHighLight(true);
                    if (popPanel != null && detail != null) {
                        NGUITools.SetActive(popPanel.gameObject, true);
                        popPanel.SetContent(detail);

                        Vector3 popPanelPos = popPanel.transform.localPosition;
                        // Example: a grid at y 100, an item at y -60, a grid scale of 1 and a pop
                        // panel 80 high give 100 - 60 - 40 = 0.
                        popPanelPos.y = grid.transform.localPosition.y + item.transform.localPosition.y * grid.transform.localScale.y - popPanel.GetOffsetY();
                        popPanel.transform.localPosition = popPanelPos;
                    }
                }
                else {
                    item.SetHighLight(false);
                }
            }
        }

        if (!selectFlag) {
            if (popPanel != null) {
                NGUITools.SetActive(popPanel.gameObject, false);
            }
        }
    }

    public void CreateHeros(IList<UICombatReportHeroStatsInfo> heros, int summary) {
        if (grid == null)
            return;

        OUtility.ClearChildren(grid.transform);

        // The grid is cleared first, so a null or empty list leaves it empty, while the list from
        // the previous call stays stored.
        if(heros == null || heros.Count == 0)
            return;

        // only show 5
        m_heros = heros;
        // With 8 heroes, only the first 5 get items. Null entries are skipped, so fewer items may
        // appear.
        int count = Mathf.Min(MAX_HERO_COUNT, heros.Count);
        for (int i = 0; i < count; i++) {
            CreateHero(heros[i], summary);
        }

        grid.Reposition();
    }

    void CreateHero(UICombatReportHeroStatsInfo hero, int summary) {
        if (hero == null)
            return;

        if (itemPrefab == null)
            return;

        GameObject heroObj = NGUITools.AddChild(grid.gameObject, itemPrefab);

        UIBattlePlayerHeroStatsItem statsItem = heroObj.GetComponent<UIBattlePlayerHeroStatsItem>();
        // If the prefab lacks the stats item component, its instance is destroyed so no child is
        // left behind.
        if (statsItem == null) {
            Destroy(heroObj);
            return;
        }

        statsItem.SetClickable(false);
        statsItem.SetStatsInfo(hero, summary);
        statsItem.InitPress();
    }

    void OnHeroSelected(string id) {
        if(m_heros == null) {
            return;
        }

        UICombatReportStatsDetail detail = null;
        // The loop does not stop at a match, so with duplicate ids the last entry's detail wins.
        // If no id matches, detail stays null, and the item is highlighted without the pop panel
        // being updated.
        foreach (var item in m_heros) {
            if (item.id == id) {
                detail = item.detail;
            }
        }

        HandleHeroSelect(id, detail);
    }
}
