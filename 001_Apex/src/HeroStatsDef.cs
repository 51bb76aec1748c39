/*
 * Reads one spreadsheet row into a HeroStatsState. The id comes from column char_id, and each stat
 * in HeroStatsEnum.inHeros comes from the column named by its key, so HeroStatsEnum.LoadSetting
 * must have filled inHeros first.
 */
using System;
using UnityEngine;

/// HeroStatsDef: batch data in hero stats.
public class HeroStatsDef
{
    public string id = string.Empty;
    public HeroStatsState stats;

    public void LoadFrom(Spreadsheet sheet, string tab, int row)
    {
        id = sheet.GetValue(tab, "char_id", row, string.Empty);
        stats = new HeroStatsState();

        foreach (var statsFlag in HeroStatsEnum.inHeros)
        {
            var type = statsFlag.ValueType();
            if (type == null) { continue; }

            // Types other than INT and FLOAT are skipped, which leaves that stat at 0.
            switch (type)
            {
                case "INT":
                    stats.Set(statsFlag, sheet.GetInt(tab, statsFlag.Key(), row));
                    break;
                case "FLOAT":
                    stats.Set(statsFlag, sheet.GetFloat(tab, statsFlag.Key(), row));
                    break;
            }
        }
    }
}
