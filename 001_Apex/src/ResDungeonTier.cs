/// <summary>
/// Holds one dungeon tier row: dungeon id, tier, stage count and realm id, which the setup screen
/// uses for progress and guardians. UniqueId formats id and tier into one key.
/// </summary>
public class ResDungeonTier
{
	public string defId;
	public int tier;
	public int stageCount;
	public string realmId;

	public static string GetUniqueId (string _defId, int _tier)
	{
		return string.Format(j.StringTable.Get(59772), _defId, _tier);
	}

	public string UniqueId { get { return GetUniqueId (defId, tier); } }

	public void Load (Spreadsheet sheet, string tab, int row)
	{
		defId = sheet.GetValue (tab, j.StringTable.Get(51144), row, string.Empty);
		tier = sheet.GetInt (tab, j.StringTable.Get(55495), row, 0);
		stageCount = sheet.GetInt (tab, j.StringTable.Get(59787), row, 0);
		realmId = sheet.GetValue (tab, j.StringTable.Get(59810), row, string.Empty);
	}
}
