/*
 * Lazily created singleton that reads two encounter spreadsheets into a map. Each key is an
 * upper-cased "campaign_encounter" name, and each value holds the rows of that encounter. The
 * constructor loads at once, and Reload rebuilds the map from scratch. GetEncounterData returns a
 * new list of the rows under a key, optionally filtered by difficulty.
 */
using System.Collections.Generic;
using net.velmevel.proto;

public class Encounters
{
	private static Encounters s_instance = null;

	private readonly string m_encounterSpreadsheetFile = "Spreadsheets/HLD_Encounters_DEV";

	/// <summary>
	/// Keys come from BuildName; each list keeps its rows in sheet order, with the second file's
	/// rows appended after the first's.
	/// </summary>
	private Dictionary<string, List<EncounterInfo>> m_encounterMap = new Dictionary<string, List<EncounterInfo>>();

	public static Encounters Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new Encounters();
			}
			return s_instance;
		}
	}

	/// <summary>
	/// For static initialization
	/// </summary>
	public Encounters()
	{
		Load();
	}

	public void Init()
	{
	}

	public void Reload()
	{
		Load();
	}

	private void Load()
	{
		m_encounterMap = new Dictionary<string, List<EncounterInfo>>();
		Load(m_encounterSpreadsheetFile);
		Load("Spreadsheets/HLD_EncountersEX");
	}

	/// <summary>
	/// Rows are grouped by runs of equal EncounterId within each tab. Rows of one encounter that
	/// appear in separate runs, or in the other file, still land in one list, because an existing
	/// key is reused.
	/// </summary>
	private void Load(string resourceName)
	{
		Spreadsheet spreadsheet = new Spreadsheet(resourceName);
		string key = string.Empty;
		string encounterId = string.Empty;
		foreach (string category in spreadsheet.Categories)
		{
			key = string.Empty;
			encounterId = string.Empty;
			int numRows = spreadsheet.GetNumRows(category);
			for (int i = 0; i < numRows; i++)
			{
				EncounterInfo encounterInfo = new EncounterInfo();
				encounterInfo.LoadFrom(spreadsheet, category, i);
				// Comparing with the previous row's id avoids rebuilding the key for each row of a
				// run.
				if (encounterId != encounterInfo.EncounterId)
				{
					encounterId = encounterInfo.EncounterId;
					key = BuildName(category, encounterId);
					if (!m_encounterMap.ContainsKey(key))
					{
						m_encounterMap.Add(key, new List<EncounterInfo>());
					}
				}
				m_encounterMap[key].Add(encounterInfo);
			}
		}
	}

	public IList<EncounterInfo> GetEncounterData(string inEncounterName, CampaignDifficulty inDifficulty)
	{
		List<EncounterInfo> list = new List<EncounterInfo>();
		// Upper-casing matches BuildName, so lookup ignores letter case; an unknown name gives an
		// empty list, not null.
		string key = inEncounterName.ToUpper();
		if (m_encounterMap.ContainsKey(key))
		{
			foreach (EncounterInfo item in m_encounterMap[key])
			{
				// Unknown acts as a wildcard: asking for Normal returns only the Normal rows,
				// while asking for Unknown returns every row of the encounter.
				if (inDifficulty == CampaignDifficulty.CampaignDifficultyUnknown || item.Difficulty == inDifficulty)
				{
					list.Add(item);
				}
			}
		}
		return list;
	}

	public static string BuildName(string campaignId, string encounterId)
	{
		return (campaignId + "_" + encounterId).ToUpper();
	}
}
