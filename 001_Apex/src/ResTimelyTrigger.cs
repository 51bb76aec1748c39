/*
 * One row of the timed-trigger sheet: Load reads the id, type, day range, package and icon, and
 * turns a semicolon list into the set of months the trigger applies to.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResTimelyTrigger
{
    public string              id;
    public string              type;
    public HashSet<int>        month;
    public int                 monthStart;
    public int                 monthEnd;
    public string              activePackage;
    public string              icon;

    public void Load(Spreadsheet sheet, string tab, int row)
    {
        id              = sheet.GetString(tab, j.StringTable.Get(14178), row, string.Empty);
        // The type is lower-cased on load, so the sheet's casing does not reach the type
        // comparison in TimelyTriggerMgr.GetActives.
        type            = sheet.GetString(tab, j.StringTable.Get(52743), row, string.Empty).ToLower();
        monthStart      = sheet.GetInt(tab, j.StringTable.Get(52752), row, 0);
        monthEnd        = sheet.GetInt(tab, j.StringTable.Get(52779), row, 0);
        activePackage   = sheet.GetString(tab, j.StringTable.Get(52802), row, string.Empty);
        icon            = sheet.GetString(tab, j.StringTable.Get(8499), row, string.Empty);

        month           = new HashSet<int>();
        // Empty pieces are skipped and duplicates collapse, so "3;;4;3" yields {3, 4}. A
        // non-numeric piece makes int.Parse throw out of Load.
        string[] lst    = sheet.GetString(tab, j.StringTable.Get(52831), row, string.Empty).Split(';');
        foreach (string each in lst)
        {
            if (string.IsNullOrEmpty(each))
                continue;
            month.Add(int.Parse(each));
        }
    }
}
