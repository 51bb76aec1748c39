/*
 * Fills a grid with stat rows built from a prefab. Each CreateStats call first clears the grid,
 * then adds rows that pass its filter, then repositions the grid. The overload with isMaxLevel
 * builds evolved-style rows and chooses a display format per stat. The plain overload builds
 * level-up rows and leaves out star rating. If the prefab lacks the expected component, the row
 * object is destroyed and skipped.
 */
using System.Collections.Generic;
using UnityEngine;
using net.velmevel.proto;

public class UIArmoryItemStatePanel : MonoBehaviour
{
    /// <summary>
    /// This stat name is compared against entries so that star rating can be formatted differently
    /// or left out.
    /// </summary>
    public const string STAR_RATING = "Star Rating";

    public UIGrid statGrid;
    public GameObject statItemPrefab;

    public void CreateStats(IList<UIHeroStatChangedEntry> stats, bool isMaxLevel)
    {
        if (statGrid == null || statItemPrefab == null)
        {
            return;
        }

        OUtility.ClearChildren(statGrid.transform);

        if (stats != null)
        {
            foreach (var stat in stats)
            {
                // Entries whose old and new values are both 0 produce no row.
                if (stat.oldValue == 0 && stat.newValue == 0)
                {
                    //skip this invalide stat
                }
                else
                {
                    CreateStat(stat, isMaxLevel);
                }
            }
        }

        statGrid.Reposition();
    }

    /// <summary>
    /// Only entries with a positive old value that are not star rating get a row, and each value is
    /// converted to text.
    /// </summary>
    public void CreateStats(IList<UIHeroStatChangedEntry> stats)
    {
        if (statGrid == null || statItemPrefab == null)
        {
            return;
        }

        OUtility.ClearChildren(statGrid.transform);

        if (stats != null)
        {
            foreach (var stat in stats)
            {
                if (stat.name != STAR_RATING && stat.oldValue > 0)
                {
                    CreateStat(stat.name, stat.newValue.ToString(), stat.oldValue.ToString());
                }
            }
        }

        statGrid.Reposition();
    }

    private GameObject CreateStat(UIHeroStatChangedEntry stat, bool isMaxLevel)
    {
        // NGUITools.AddChild instantiates the prefab under the grid, so ClearChildren on the next
        // call removes it.
        GameObject go = NGUITools.AddChild(statGrid.gameObject, statItemPrefab);

        var item = go.GetComponent<UIHeroStatEvolvedItem>();
        if (item == null)
        {
            GameObject.Destroy(go);
            return null;
        }

        if (isMaxLevel)
        {
            // At max level the format is empty, while other stats get "+{0}" and star rating gets
            // "{0}".
            item.SetInfo(stat, string.Empty);
        }
        else if (stat.name != STAR_RATING)     //星级增加不显示 +
        {
            item.SetInfo(stat, "+{0}");
        }
        else
        {
            item.SetInfo(stat, "{0}");
        }

        return go;
    }

    /// <summary>
    /// The level-up row receives the name and two value strings, in the order the caller passes
    /// them.
    /// </summary>
    private GameObject CreateStat(string stat, string old, string val)
    {
        GameObject go = NGUITools.AddChild(statGrid.gameObject, statItemPrefab);

        var item = go.GetComponent<UIHeroStatLevelupItem>();
        if (item == null)
        {
            GameObject.Destroy(go);
            return null;
        }

        item.SetInfo(stat, old, val);

        return go;
    }
}
