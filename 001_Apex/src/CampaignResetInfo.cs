/*
 * Loads the campaign reset cost table through Init, keyed by reset count. Get returns the row for
 * a given count, or the row with the highest count when there is no exact match.
 */
using static GameCore;
using UnityEngine;
using System.Collections.Generic;


public class CampaignResetInfo
{
    public int time;
    public int gemCost;

    private static Dictionary<int, CampaignResetInfo> infos;
    private static CampaignResetInfo maxTimeInfo;

    public void Load(Spreadsheet sheet, string tab, int row)
    {
        time = sheet.GetInt(tab, "time", row, 0);
        gemCost = sheet.GetInt(tab, "gemCost", row, 0);
    }

    public static void Init()
    {
        infos = new Dictionary<int, CampaignResetInfo>();
        Spreadsheet sheet = new Spreadsheet("Settings/campaignReset");

        foreach (string category in sheet.Categories)
        {
            int rowCount = sheet.GetNumRows(category);

            for (int row = 0; row < rowCount; ++row)
            {
                CampaignResetInfo info = new CampaignResetInfo();
                info.Load(sheet, category, row);

                // Rows whose time is below 1, including cells read with the default 0, are
                // skipped; when a time repeats, the last row read wins.
                if (info.time < 1)
                {
                    continue;
                }

                infos[info.time] = info;

                if (null == maxTimeInfo || info.time > maxTimeInfo.time)
                {
                    maxTimeInfo = info;
                }
            }
        }
    }

    public static CampaignResetInfo Get(int time)
    {
        if (infos.ContainsKey(time))
        {
            return infos[time];
        }

        // Falls back to the row with the largest time: with rows for 1 to 5, Get(9) returns the
        // row for 5.
        return maxTimeInfo;
    }
}
