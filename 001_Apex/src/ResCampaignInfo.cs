using System;
using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// One campaign of the campaign sheet: the node's name on the map, its difficulty and chapter,
/// its unique id, what it costs and what it drops. Sorted, the best drop rate (temp) comes first.
/// </summary>
public class ResCampaignInfo : IComparable<ResCampaignInfo>
{
    public string name = string.Empty;
    public string uniqueName = string.Empty;
    public CampaignDifficulty difficulty;
    public int chapter;
    public string numstr = string.Empty;
    public string DisplayName = string.Empty;
    public string baseActiveMat = string.Empty;
    public string baseUnableMat = string.Empty;
    public string firstConqueringLoot = string.Empty;
    public int foodCost;
    /// <summary>Tries a day; 0 for no limit.</summary>
    public int maxTry;
    public List<string> preCampaignsId = new List<string>();
    /// <summary>Item id to its drop rate, out of 10000.</summary>
    public Dictionary<string, int> materials = new Dictionary<string, int>();
    /// <summary>Scratch value of a caller, such as the drop rate of the item being looked at.</summary>
    public int temp;

    public void Load(Spreadsheet sheet, string tab, int row)
    {
        name = sheet.GetValue(tab, "name", row, string.Empty);
        uniqueName = sheet.GetValue(tab, "unique_name", row, string.Empty);
        difficulty = sheet.GetEnum<CampaignDifficulty>(tab, "difficulty", row, CampaignDifficulty.CampaignDifficultyNormal);
        chapter = sheet.GetInt(tab, "chapter", row, 0);
        numstr = sheet.GetValue(tab, "number", row, string.Empty);
        DisplayName = sheet.GetValue(tab, "display_name", row, string.Empty);
        baseActiveMat = sheet.GetValue(tab, "base_active_mat", row, string.Empty);
        baseUnableMat = sheet.GetValue(tab, "base_unable_mat", row, string.Empty);
        firstConqueringLoot = sheet.GetValue(tab, "first_loot", row, string.Empty);
        foodCost = sheet.GetInt(tab, "food_cost", row, 0);
        maxTry = sheet.GetInt(tab, "max_try", row, 0);
        foreach (string id in sheet.GetValue(tab, "pre_campaigns", row, string.Empty).Split(';'))
        {
            if (!string.IsNullOrEmpty(id))
            {
                preCampaignsId.Add(id);
            }
        }
        // "item:rate;item:rate", rates out of 10000.
        foreach (string entry in sheet.GetValue(tab, "materials", row, string.Empty).Split(';'))
        {
            string[] parts = entry.Split(':');
            int rate;
            if (parts.Length == 2 && !string.IsNullOrEmpty(parts[0]) && int.TryParse(parts[1], out rate))
            {
                materials[parts[0]] = rate;
            }
        }
    }

    public int CompareTo(ResCampaignInfo other)
    {
        if (other == null)
        {
            return -1;
        }
        if (temp != other.temp)
        {
            return other.temp.CompareTo(temp);
        }
        if (chapter != other.chapter)
        {
            return chapter.CompareTo(other.chapter);
        }
        return string.CompareOrdinal(uniqueName, other.uniqueName);
    }
}
