/*
 * Holds one rune set row: its name and serial, the piece count and stat bonus it grants, and its
 * display text. It also has static helpers that read the _P percent suffix on stat names.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 符文套装
/// </summary>
public class RuneSetDef
{
	public string set;//name
	public int bonusRequire;
	// <summary>
	// 符文套装属性
	// @property KeyValuePair<string,float> 
	// </summary>
	public KeyValuePair<string, float> bonus;
    public string locKey;
    public string iconStr;
    public string name;
    public string shortDesc;
    public string longDesc;
    // <summary>
    // 序列号
    // </summary>
    public int setSerialNo;

    /// <summary>
    /// 是否百分比
    /// </summary>
    public static bool IsPercent(string attr)
    {
        if (string.IsNullOrEmpty(attr))
        {
            return false;
        }
        return attr.Contains("_P");
    }
    /// <summary>
    /// 返回属性定义映射key到缓存
    /// </summary>
    public static string GetLocalizationAttr(string attr)
    {
        if (string.IsNullOrEmpty(attr))
        {
            return string.Empty;
        }
        // Example: "atk_P" becomes "stats_ATK", so the percent and flat forms of a stat share one
        // localization key.
        return "stats_" + attr.Replace("_P", string.Empty).ToUpperInvariant();
    }
    public void LoadFrom(Spreadsheet sheet, string tab, int row)
    {
        set = sheet.GetValue(tab, "set", row, string.Empty);
        setSerialNo = sheet.GetInt(tab, "serial", row, 0);

        
        // Spaces become underscores and letters become upper case, so "Iron Will" gives
        // "IRON_WILL"; an empty set name gives an empty key.
        locKey = set.Replace(' ', '_').ToUpper();

        // A missing bonus_count cell defaults to 7.
        bonusRequire = sheet.GetInt(tab, "bonus_count", row, 7);
        bonus = new KeyValuePair<string, float>(sheet.GetValue(tab, "bonus_type", row, string.Empty), sheet.GetFloat(tab, "bonus_value", row, 0f));
        iconStr = sheet.GetValue(tab, "source", row, string.Empty);

        name = sheet.GetValue(tab, "name", row, string.Empty);
        shortDesc = sheet.GetValue(tab, "descsmall", row, string.Empty);
        longDesc = sheet.GetValue(tab, "descbig", row, string.Empty);
    }
}
