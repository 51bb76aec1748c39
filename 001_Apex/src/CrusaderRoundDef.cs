/*
 * Holds one crusade round from a spreadsheet row: its tier, its loot table name and a level range
 * covering every level.
 */
using UnityEngine;

public class CrusaderRoundDef
{
	public int round;
	public int minLv;
	public int maxLv;
    public string lootTable;

	public void Load(Spreadsheet sheet, string tab, int row)
	{
		round = sheet.GetInt(tab, "tier", row, 0);
		minLv = 1;
		maxLv = int.MaxValue;
        lootTable = sheet.GetValue(tab, "toc_loot_table", row, string.Empty);
	}
}
