/*
 * Maps a dungeon reset count to its gem price, loaded by Init from a spreadsheet, which must run
 * before Get. Get returns the row for an exact count, or the highest-count row for any unlisted
 * count.
 */
using System.Collections.Generic;

using UnityEngine;


public class ResDungeonResetInfo
{
	public int time;
	public int gemCost;
	private static Dictionary<int, ResDungeonResetInfo> res = null;
	private static ResDungeonResetInfo defaultRes = null;

	public void Load (Spreadsheet sheet, string tab, int row)
	{
		time = sheet.GetInt (tab, j.StringTable.Get(14864), row, 0);
		gemCost = sheet.GetInt (tab, j.StringTable.Get(14873), row, 0);
	}

	public static void Init ()
	{
		res = new Dictionary<int, ResDungeonResetInfo> ();
		Spreadsheet spreadsheet = new Spreadsheet (j.StringTable.Get(59661));
		foreach (string category in spreadsheet.Categories) {
			int numRows = spreadsheet.GetNumRows (category);
			for (int i = 0; i < numRows; i++) {
				ResDungeonResetInfo resDungeonResetInfo = new ResDungeonResetInfo ();
				resDungeonResetInfo.Load (spreadsheet, category, i);
				// Rows with a count below 1 are dropped; a later row with the same count replaces
				// the earlier one.
				if (resDungeonResetInfo.time < 1) {
					continue;
				}
				res [resDungeonResetInfo.time] = resDungeonResetInfo;
				if (defaultRes == null || resDungeonResetInfo.time > defaultRes.time) {
					defaultRes = resDungeonResetInfo;
				}
			}
		}
	}

	public static ResDungeonResetInfo Get (int time)
	{
		if (res.ContainsKey (time)) {
			return res [time];
		}
		return defaultRes;
	}
}
