/*
 * Holds every trigger from the timed-trigger sheet, keyed by id, and answers which ones apply to
 * the current date. Init must run before GetActives, because the table is only created there, and
 * calling Init again discards the old table.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TimelyTriggerMgr
{
    static Dictionary<string, ResTimelyTrigger>         s_dicTable;

    public static void Init()
    {
        s_dicTable              = new Dictionary<string, ResTimelyTrigger>();

        Spreadsheet sheet       = new Spreadsheet(j.StringTable.Get(52842));
        foreach (string tab in sheet.Categories)
        {
            int max = sheet.GetNumRows(tab);
            for (int i = 0; i < max; i++)
            {
                ResTimelyTrigger each       = new ResTimelyTrigger();
                each.Load(sheet, tab, i);

                // Rows without an id are skipped, and a repeated id in any tab replaces the
                // earlier row.
                if (string.IsNullOrEmpty(each.id))
                    continue;

                s_dicTable[each.id]         = each;
            }
        }

        if ( Debug.isDebugBuild )
            Debug.Log(j.StringTable.Get(52869));
    }

    public static IList<ResTimelyTrigger> GetActives()
    {
        DateTime curTime                    = OUtility.Now;
        int month                           = curTime.Month;
        int day                             = curTime.Day;
                                            
        IList<ResTimelyTrigger> triggers    = new List<ResTimelyTrigger>();

        foreach (ResTimelyTrigger each in s_dicTable.Values)
        {
            // For the matching type, a trigger is active when the current month is in its set and
            // the day lies within monthStart to monthEnd inclusive. For example, months {12} with
            // days 20 to 31 cover 20–31 December only, and a start above the end never matches.
            if (each.type == j.StringTable.Get(52914))
            {
                if (each.month.Contains(month) == false)
                    continue;

                if (day < each.monthStart || day > each.monthEnd)
                    continue;

                triggers.Add(each);
            }
        }

        return triggers;
    }
}
