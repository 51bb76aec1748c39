using System.Text.RegularExpressions;
using I2.Loc;
using net.velmevel.proto;

/// <summary>
/// Fills an ability's stats text for the UI: the text is localized, and each {Behavior_ID} in it
/// becomes that behavior's value at the given ability level, with the bonus from the hero's stats.
/// </summary>
public static class AbilityLocalizationParser
{
	private static readonly Regex s_token = new Regex(@"\{([^{}]+)\}");

	/// <summary>
	/// A token naming no behavior is left as it stands.
	/// </summary>
	public static string LocalizeAbilityData(string text, int abilityLevel, ArmyStats stats)
	{
		if (string.IsNullOrEmpty(text))
		{
			return string.Empty;
		}
		string localized = ScriptLocalization.Get(text);
		if (string.IsNullOrEmpty(localized))
		{
			localized = text;
		}
		return s_token.Replace(localized, match =>
		{
			AbilityDataBehavior behavior = AbilityDataBehavior.GetAbilityDataBehavior(match.Groups[1].Value);
			if (behavior == null)
			{
				return match.Value;
			}
			float value = behavior.GetAddValue(abilityLevel);
			value += behavior.StatMods.GetTotalModValue(behavior.IsBuffType ? AbilityStatModType.ASM_BuffStat : AbilityStatModType.ASM_BaseDamage, stats);
			return ((int)value).ToString();
		});
	}
}
