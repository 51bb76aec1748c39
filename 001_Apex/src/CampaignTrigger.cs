/*
 * Holds campaign trigger rows read from the ResCampaignTrigger spreadsheet in a static dictionary
 * keyed by id. Load must run before GetInfo.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResCampaignTrigger
{
    public int id;
    public string activePackageId1;
    public string activePackageId2;
    public string text1;
    public string text2;
    public string icon;
    public string title;
    public float activeHour;

    /// <summary>
    /// A missing cell gives 0 for numbers and an empty string for text.
    /// </summary>
    public void Load(Spreadsheet sheet, string tab, int row)
    {
        id = sheet.GetInt(tab, "id", row, 0);
        activePackageId1 = sheet.GetString(tab, "package1", row, string.Empty);
        activePackageId2 = sheet.GetString(tab, "package2", row, string.Empty);
        text1 = sheet.GetString(tab, "text1", row, string.Empty);
        text2 = sheet.GetString(tab, "text2", row, string.Empty);
        title = sheet.GetString(tab, "title", row, string.Empty);
        icon = sheet.GetString(tab, "icon", row, string.Empty);
        activeHour = sheet.GetFloat(tab, "ActiveHour", row, 0);
    }
}

public class CampaignTriggerMgr
{
    static Dictionary<int, ResCampaignTrigger> s_campaignTrigger;

    public static void Load()
    {
        // Each call rebuilds the table from scratch, reading every row of every tab.
        s_campaignTrigger = new Dictionary<int, ResCampaignTrigger>();
        Spreadsheet sheet = new Spreadsheet("ResCampaignTrigger");
        foreach (string tab in sheet.Categories)
        {
            int rowCount = sheet.GetNumRows(tab);
            for (int i = 0; i < rowCount; ++i)
            {
                ResCampaignTrigger entry = new ResCampaignTrigger();
                entry.Load(sheet, tab, i);
                // A row with an id already seen replaces the earlier row.
                s_campaignTrigger[entry.id] = entry;
            }
        }
        Debug.Log("ResCampaignTriggerMgr Loaded");
    }

    public static ResCampaignTrigger GetInfo(int id)
    {
        // An unknown id returns null.
        if (!s_campaignTrigger.ContainsKey(id)) return null;
        return s_campaignTrigger[id];
    }
}
