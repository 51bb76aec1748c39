/*
 * Holds one dungeon definition row: its id, the icons for the available and cleared states, an
 * icon model and a tag name. Each is read from the given sheet tab and row and defaults to empty.
 */
using UnityEngine;


public class ResDungeonDef
{
	public string defId;
	public string avialableIcon = string.Empty;
	public string clearedIcon = string.Empty;
	public string iconModel;
	public string locTagName;

	public void Load (Spreadsheet sheet, string tab, int row)
	{
		defId = sheet.GetValue (tab, j.StringTable.Get(51144), row, string.Empty);
		avialableIcon = sheet.GetValue (tab, j.StringTable.Get(59556), row, string.Empty);
		clearedIcon = sheet.GetValue (tab, j.StringTable.Get(59597), row, string.Empty);
		iconModel = sheet.GetValue (tab, j.StringTable.Get(59634), row, string.Empty);
		locTagName = sheet.GetValue (tab, j.StringTable.Get(9855), row, string.Empty);
	}
}
