/*
 * Reads every row of every tab of the PlayerBuff sheet into a static map keyed by buff id. Lookups
 * before Init find nothing.
 */
using System.Collections.Generic;

/// <summary>
/// The static player buffs (the PlayerBuff sheet, read by Init), by id.
/// </summary>
public class PlayerBuffMgr
{
    private static Dictionary<string, ResPlayerBuff> s_buffs = new Dictionary<string, ResPlayerBuff>();

    public static void Init()
    {
        // Clears first, so calling Init again does not keep old rows.
        s_buffs.Clear();
        Spreadsheet sheet = new Spreadsheet("PlayerBuff");
        foreach (string tab in sheet.Categories)
        {
            for (int row = 0; row < sheet.GetNumRows(tab); row++)
            {
                ResPlayerBuff buff = new ResPlayerBuff();
                buff.Load(sheet, tab, row);
                // A repeated id, even in another tab, keeps the last row read.
                s_buffs[buff.id] = buff;
            }
        }
    }

    public static ResPlayerBuff GetInfo(string id)
    {
        ResPlayerBuff buff;
        // A null or unknown id returns null.
        return id != null && s_buffs.TryGetValue(id, out buff) ? buff : null;
    }
}
