using System.Collections.Generic;

/// <summary>
/// The look of buffs: per buff effect name, the effect played on the army and the icon shown over
/// it.
/// </summary>
public class AbilityDataBehaviorFXPack
{
	private static readonly string k_sheetName = "Spreadsheets/HLD_BuffFXPacks";

	private static Dictionary<string, BuffData> s_buffs = new Dictionary<string, BuffData>();

	/// <summary>
	/// One spreadsheet row.
	/// </summary>
	public class BuffData
	{
		public string Name { get; private set; }

		public string BuffFxName { get; private set; }

		public string BuffIndicatorIcon { get; private set; }

		public void LoadFrom(Spreadsheet ss, string tabName, int row)
		{
			Name = ss.GetValue(tabName, "Buff_FX_ID", row, string.Empty);
			BuffFxName = ss.GetValue(tabName, "FX", row, string.Empty);
			BuffIndicatorIcon = ss.GetValue(tabName, "Indicator_Icon", row, string.Empty);
		}
	}

	public static void Init()
	{
		s_buffs = new Dictionary<string, BuffData>();
		Spreadsheet spreadsheet = new Spreadsheet(k_sheetName);
		foreach (string category in spreadsheet.Categories)
		{
			int rows = spreadsheet.GetNumRows(category);
			for (int row = 0; row < rows; row++)
			{
				BuffData data = new BuffData();
				data.LoadFrom(spreadsheet, category, row);
				s_buffs[data.Name] = data;
			}
		}
	}

	/// <summary>
	/// An empty or unknown name gives a buff with no effect and no icon.
	/// </summary>
	public static BuffData GetBuffFxData(string name)
	{
		BuffData data;
		if (!string.IsNullOrEmpty(name) && s_buffs.TryGetValue(name, out data))
		{
			return data;
		}
		return new BuffData();
	}
}
