using System.Collections.Generic;

/// <summary>
/// The look of buffs: per buff effect name, the effect played on the army and the icon shown over
/// it.
/// </summary>
public class AbilityDataBehaviorFXPack
{
	private static readonly string k_dataPath = "Combat/BuffFXPacks";

	private static Dictionary<string, BuffData> s_buffs = new Dictionary<string, BuffData>();

	/// <summary>
	/// One row of the combat data.
	/// </summary>
	public class BuffData
	{
		public string Name { get; private set; }

		public string BuffFxName { get; private set; }

		public string BuffIndicatorIcon { get; private set; }

		public void LoadFrom(Dictionary<string, object> row)
		{
			Name = AbilityData.GetString(row, "Buff_FX_ID", string.Empty);
			BuffFxName = AbilityData.GetString(row, "FX", string.Empty);
			BuffIndicatorIcon = AbilityData.GetString(row, "Indicator_Icon", string.Empty);
		}
	}

	public static void Init()
	{
		s_buffs = new Dictionary<string, BuffData>();
		foreach (Dictionary<string, object> row in AbilityData.LoadRows(k_dataPath))
		{
			BuffData data = new BuffData();
			data.LoadFrom(row);
			s_buffs[data.Name] = data;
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
