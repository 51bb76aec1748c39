/*
 * Holds the tuning values from one spreadsheet row for a rune stat and maps its key name to a hero
 * stat flag. Load fills the fields, and Flag reads keyName, so Flag is only meaningful after
 * loading.
 */
using net.velmevel.proto;
using System;
using UnityEngine;

public class RuneStatsDef
{
    public string id;
    public int baseValue;
    public int growth;
    public int ultimateGrowth;
    public int bonusMin;
    public int bonusMax;
    public float step;
    public string keyName;
    public bool isPercent;

    /// <summary>
    /// When HeroStatsEnum.GetFlag throws for an unknown name, a warning is logged and null is
    /// returned, so callers must handle null.
    /// </summary>
    public HeroStatsEnum Flag {
        get {
            try {
                return HeroStatsEnum.GetFlag(this.keyName);
            } catch (Exception) {
                Debug.LogWarning("[RuneStatsDef]: key name is not a HeroStatType name");
                return null;
            }
        }
    }

    public void Load(Spreadsheet sheet, string tab, int row) {
        this.id = sheet.GetString(tab, "id", row, string.Empty);
        // A null or empty id throws, so one bad row stops loading.
        if ((this.id == null) || (this.id.Length < 1)) {
            throw new Exception("Rune id is invalid");
        }
        this.baseValue = sheet.GetInt(tab, "rune_base", row, 0);
        this.growth = sheet.GetInt(tab, "rune_rank_growth", row, 0);
        this.ultimateGrowth = sheet.GetInt(tab, "rune_rank_growth_ultimate", row, 0);
        this.bonusMin = sheet.GetInt(tab, "rune_base_low", row, 0);
        this.bonusMax = sheet.GetInt(tab, "rune_base_high", row, 0);
        this.step = sheet.GetFloat(tab, "rune_star_rise", row, 0f);
        // For example, id "AttackPercent" gives keyName "Attack" with isPercent true; Replace
        // removes every occurrence of the word.
        if (this.id.Contains("Percent")) {
            this.keyName = this.id.Replace("Percent", string.Empty);
            this.isPercent = true;
        }
        else {
            this.keyName = this.id;
        }
    }
}
