/*
 * Holds one spreadsheet row describing a unit placed in an encounter. It stores the campaign,
 * encounter and difficulty; the unit's id, level, rank, stars and four ability levels; and its
 * grid row and column. LoadFrom fills every field from named columns of one sheet tab, using the
 * tab name as the campaign id and supplied defaults for each read. It logs an error when the grid
 * position lies outside the supported range. ToMemHero copies the unit fields into a new MemHero
 * message.
 */
using net.velmevel.proto;
using UnityEngine;

public class EncounterInfo
{
	/// <summary>
	/// Every property below has a private setter, so only LoadFrom changes an instance after
	/// construction.
	/// </summary>
	private string m_campaignId;

	private string m_encounterId;

	private CampaignDifficulty m_difficulty;

	private string m_unitId;

	private int m_unitLevel;

	private int m_colorRank;

	private int m_stars;

	private int m_abilityLevel1;

	private int m_abilityLevel2;

	private int m_abilityLevel3;

	private int m_abilityLevel4;

	private int m_row;

	private int m_column;

	/// <summary>
	/// Computed instance property: CampaignId
	/// </summary>
	public string CampaignId
	{
		get
		{
			return m_campaignId;
		}
		private set
		{
			m_campaignId = value;
		}
	}

	/// <summary>
	/// Computed instance property: EncounterId
	/// </summary>
	public string EncounterId
	{
		get
		{
			return m_encounterId;
		}
		private set
		{
			m_encounterId = value;
		}
	}

	/// <summary>
	/// Computed instance property: Difficulty
	/// </summary>
	public CampaignDifficulty Difficulty
	{
		get
		{
			return m_difficulty;
		}
		private set
		{
			m_difficulty = value;
		}
	}

	/// <summary>
	/// Computed instance property: UnitId
	/// </summary>
	public string UnitId
	{
		get
		{
			return m_unitId;
		}
		private set
		{
			m_unitId = value;
		}
	}

	/// <summary>
	/// Computed instance property: UnitLevel
	/// </summary>
	public int UnitLevel
	{
		get
		{
			return m_unitLevel;
		}
		private set
		{
			m_unitLevel = value;
		}
	}

	/// <summary>
	/// Computed instance property: ColorRank
	/// </summary>
	public int ColorRank
	{
		get
		{
			return m_colorRank;
		}
		private set
		{
			m_colorRank = value;
		}
	}

	/// <summary>
	/// Computed instance property: Stars
	/// </summary>
	public int Stars
	{
		get
		{
			return m_stars;
		}
		private set
		{
			m_stars = value;
		}
	}

	/// <summary>
	/// Computed instance property: AbilityLevel1
	/// </summary>
	public int AbilityLevel1
	{
		get
		{
			return m_abilityLevel1;
		}
		private set
		{
			m_abilityLevel1 = value;
		}
	}

	/// <summary>
	/// Computed instance property: AbilityLevel2
	/// </summary>
	public int AbilityLevel2
	{
		get
		{
			return m_abilityLevel2;
		}
		private set
		{
			m_abilityLevel2 = value;
		}
	}

	/// <summary>
	/// Computed instance property: AbilityLevel3
	/// </summary>
	public int AbilityLevel3
	{
		get
		{
			return m_abilityLevel3;
		}
		private set
		{
			m_abilityLevel3 = value;
		}
	}

	/// <summary>
	/// Computed instance property: AbilityLevel4
	/// </summary>
	public int AbilityLevel4
	{
		get
		{
			return m_abilityLevel4;
		}
		private set
		{
			m_abilityLevel4 = value;
		}
	}

	/// <summary>
	/// Computed instance property: Row
	/// </summary>
	public int Row
	{
		get
		{
			return m_row;
		}
		private set
		{
			m_row = value;
		}
	}

	/// <summary>
	/// Computed instance property: Column
	/// </summary>
	public int Column
	{
		get
		{
			return m_column;
		}
		private set
		{
			m_column = value;
		}
	}

	public void LoadFrom(Spreadsheet ss, string tabName, int row)
	{
		// The tab name serves as the campaign id, which Encounters combines with EncounterId to
		// build the lookup key.
		CampaignId = tabName;
		EncounterId = ss.GetValue(tabName, "Encounter_ID", row, string.Empty);
		// Falls back to Unknown; a row with Unknown difficulty is returned only by
		// GetEncounterData calls that pass Unknown, which accept every difficulty.
		Difficulty = ss.GetContainEnum(tabName, "Difficulty", row, CampaignDifficulty.CampaignDifficultyUnknown);
		UnitId = ss.GetValue(tabName, "Hero_ID", row, string.Empty);
		UnitLevel = ss.GetInt(tabName, "Level", row, 0);
		ColorRank = ss.GetInt(tabName, "Color_Rank", row, 0);
		Stars = ss.GetInt(tabName, "Stars", row, 0);
		// The four ability columns map in order to passive, first active, second active and
		// ultimate levels, which ToMemHero lists in the same order.
		AbilityLevel1 = ss.GetInt(tabName, "Passive_Level", row, 0);
		AbilityLevel2 = ss.GetInt(tabName, "Active1_Level", row, 0);
		AbilityLevel3 = ss.GetInt(tabName, "Active2_Level", row, 0);
		AbilityLevel4 = ss.GetInt(tabName, "Ultimate_Level", row, 0);
		Row = ss.GetInt(tabName, "Row", row, 0);
		Column = ss.GetInt(tabName, "Column", row, 0);
		// The supported grid is rows 0 to 4 and columns 0 to 2, five by three; out-of-range values
		// are logged but still kept.
		if (Row < 0 || Row > 4)
		{
			Debug.LogError("EncounterInfo.LoadFrom: row is not in supported range: row = " + Row + ", " + CampaignId + "_" + EncounterId);
		}
		if (Column < 0 || Column > 2)
		{
			Debug.LogError("EncounterInfo.LoadFrom: column is not in supported range: column = " + Column + ", " + CampaignId + "_" + EncounterId);
		}
	}

	public MemHero ToMemHero()
	{
		// abilityLevels uses collection-initializer syntax, which adds the four levels to the list
		// the new MemHero already holds rather than assigning a new list.
		return new MemHero
		{
			id = UnitId,
			level = UnitLevel,
			colorRank = ColorRank,
			star = Stars,
			abilityLevels =
			{
				AbilityLevel1,
				AbilityLevel2,
				AbilityLevel3,
				AbilityLevel4
			}
		};
	}
}
