/// <summary>
/// Holds one dungeon stage row: dungeon id, tier, stage number, loot table name, first reward type
/// and a text tag. The tag defaults to the same key the setup tooltip falls back to. UniqueId
/// formats id, tier and stage into one key.
/// </summary>
public class ResDungeonStage
{
	public string defId;
	public int tier;
	public int stage;
	public string locTag;
	public string reward1Type;
	public string table;

	public static string GetUniqueId (string _defId, int _tier, int _stage)
	{
		return string.Format(j.StringTable.Get(59694), _defId, _tier, _stage);
	}

	public string UniqueId { get { return GetUniqueId (defId, tier, stage); } }

	public void Load (Spreadsheet sheet, string tab, int row)
	{
		defId = sheet.GetValue (tab, j.StringTable.Get(51144), row, string.Empty);
		tier = sheet.GetInt (tab, j.StringTable.Get(55495), row, 0);
		stage = sheet.GetInt (tab, j.StringTable.Get(59717), row, 0);
		table = sheet.GetValue (tab, j.StringTable.Get(10151), row, string.Empty);
		reward1Type = sheet.GetValue (tab, j.StringTable.Get(59728), row, string.Empty);
		locTag = sheet.GetValue (tab, j.StringTable.Get(59745), row, j.StringTable.Get(59294));
	}
}
