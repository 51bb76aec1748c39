/*
 * Developer panel for building test fights from encounter spreadsheet data. The nested SaveInfo
 * holds the chosen encounter, player setup, difficulty and log flags. It loads them from
 * PlayerPrefs and writes them back only when they differ from the last saved copy.
 * CreateEncounters and CreatePlayerArmies each clear one team's armies, then spawn that team from
 * the encounter rows matching the chosen name and difficulty. HandleAbilityHit tallies targets hit
 * by consecutive ability hits from the same army, and the component deactivates its game object as
 * soon as it starts.
 */
using net.velmevel.proto;
using System.Collections.Generic;
using UnityEngine;

public class EncounterDevUI : MonoBehaviour
{
	/// <summary>
	/// Keeps two copies of the settings: m_info is edited through the properties, and m_savedInfo
	/// mirrors what was last read from or written to PlayerPrefs.
	/// </summary>
	private class SaveInfo
	{
		private class Info
		{
			public bool m_maximize;

			public string m_encounter = string.Empty;

			public CampaignDifficulty m_difficulty = CampaignDifficulty.CampaignDifficultyNormal;

			public string m_playerConfig = string.Empty;

			public bool m_playerLogCombat;

			public bool m_enemyLogCombat;

			public Info()
			{
			}

			public Info(Info cc)
			{
				m_maximize = cc.m_maximize;
				m_encounter = cc.m_encounter;
				m_difficulty = cc.m_difficulty;
				m_playerConfig = cc.m_playerConfig;
				m_playerLogCombat = cc.m_playerLogCombat;
				m_enemyLogCombat = cc.m_enemyLogCombat;
			}

			/// <summary>
			/// Compares field by field; the string fields call Equals on this instance's values, so
			/// those must not be null here.
			/// </summary>
			public bool IsDifferent(Info cc)
			{
				if (m_maximize != cc.m_maximize)
				{
					return true;
				}
				if (!m_encounter.Equals(cc.m_encounter))
				{
					return true;
				}
				if (m_difficulty != cc.m_difficulty)
				{
					return true;
				}
				if (!m_playerConfig.Equals(cc.m_playerConfig))
				{
					return true;
				}
				if (m_playerLogCombat != cc.m_playerLogCombat)
				{
					return true;
				}
				if (m_enemyLogCombat != cc.m_enemyLogCombat)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// The base name doubles as a marker key: it is written whenever settings are saved, and
		/// its presence tells LoadSavedData that the other keys exist.
		/// </summary>
		private static readonly string k_baseName = "EncounterDevUI:";

		private readonly string k_maximizeKey = k_baseName + "Maximize";

		private readonly string k_encounterKey = k_baseName + "Encounter";

		private readonly string k_difficultyKey = k_baseName + "Difficulty";

		private readonly string k_playerConfigKey = k_baseName + "PlayerConfig";

		private readonly string k_playerLogCombatKey = k_baseName + "PlayerLogCombat";

		private readonly string k_enemyLogCombatKey = k_baseName + "EnemyLogCombat";

		private Info m_info = new Info();

		private Info m_savedInfo = new Info();

		public bool Maximize
		{
			get
			{
				return m_info.m_maximize;
			}
			set
			{
				m_info.m_maximize = value;
			}
		}

		public string EncounterName
		{
			get
			{
				return m_info.m_encounter;
			}
			set
			{
				m_info.m_encounter = value;
			}
		}

		public bool EnemyLogCombat
		{
			get
			{
				return m_info.m_enemyLogCombat;
			}
			set
			{
				m_info.m_enemyLogCombat = value;
			}
		}

		public CampaignDifficulty Difficulty
		{
			get
			{
				return m_info.m_difficulty;
			}
			set
			{
				m_info.m_difficulty = value;
			}
		}

		public string PlayerConfigName
		{
			get
			{
				return m_info.m_playerConfig;
			}
			set
			{
				m_info.m_playerConfig = value;
			}
		}

		public bool PlayerLogCombat
		{
			get
			{
				return m_info.m_playerLogCombat;
			}
			set
			{
				m_info.m_playerLogCombat = value;
			}
		}

		public void LoadSavedData()
		{
			if (PlayerPrefs.HasKey(k_baseName))
			{
				m_info.m_maximize = PlayerPrefs.GetInt(k_maximizeKey) > 0;
				m_info.m_encounter = PlayerPrefs.GetString(k_encounterKey);
				// The stored int is cast straight back to the enum, so it round-trips only while
				// the enum values keep their numbers.
				m_info.m_difficulty = (CampaignDifficulty)PlayerPrefs.GetInt(k_difficultyKey);
				m_info.m_playerConfig = PlayerPrefs.GetString(k_playerConfigKey);
				m_info.m_playerLogCombat = PlayerPrefs.GetInt(k_playerLogCombatKey) > 0;
				m_info.m_enemyLogCombat = PlayerPrefs.GetInt(k_enemyLogCombatKey) > 0;
				// Resetting the saved copy after loading stops the next UpdateSaveData from
				// rewriting unchanged values.
				m_savedInfo = new Info(m_info);
			}
		}

		public void UpdateSaveData()
		{
			// Writes all keys at once, and only when at least one field differs from the saved
			// copy.
			if (m_info.IsDifferent(m_savedInfo))
			{
				PlayerPrefs.SetString(k_baseName, k_baseName);
				// Booleans are stored as 1 or 0 and read back as "greater than zero".
				PlayerPrefs.SetInt(k_maximizeKey, m_info.m_maximize ? 1 : 0);
				PlayerPrefs.SetString(k_encounterKey, m_info.m_encounter);
				PlayerPrefs.SetInt(k_difficultyKey, (int)m_info.m_difficulty);
				PlayerPrefs.SetString(k_playerConfigKey, m_info.m_playerConfig);
				PlayerPrefs.SetInt(k_playerLogCombatKey, m_info.m_playerLogCombat ? 1 : 0);
				PlayerPrefs.SetInt(k_enemyLogCombatKey, m_info.m_enemyLogCombat ? 1 : 0);
				m_savedInfo = new Info(m_info);
			}
		}
	}

	public bool m_replay;

	private ICombatInfoProvider m_infoProvider;

	private int m_currentTargetsHit;

	private int m_lastArmyToHit;

	private float m_lastHitTime;

	private float m_buttonWidth = 40f;

	private float m_buttonWidthBig = 90f;

	private float m_buttonHeight = 18f;

	private float m_buttonHSpacing = 10f;

	private float m_buttonVSpacing = 2f;

	private float m_buttonVMargin = 40f;

	private SaveInfo m_info = new SaveInfo();

	private void Start()
	{
		base.gameObject.SetActive(value: false);
	}

	private void Update()
	{
	}

	/// <summary>
	/// A hit from the same army as the previous one adds to the running count, while a hit from
	/// another army starts the count over. For example, hits of 3 then 2 from army 7 total 5, and a
	/// following hit of 4 from army 9 resets the count to 4. The time of the hit is stored as well.
	/// </summary>
	public void HandleAbilityHit(int armyId, int targets)
	{
		if (armyId == m_lastArmyToHit)
		{
			m_currentTargetsHit += targets;
		}
		else
		{
			m_currentTargetsHit = targets;
		}
		m_lastArmyToHit = armyId;
		m_lastHitTime = Time.realtimeSinceStartup;
	}

	private void OnGUI()
	{
	}

	private static void FullEnergy()
	{
	}

	/// <summary>
	/// Draws the label in black, then again one pixel down and right in the colour that was active
	/// before, giving a drop shadow.
	/// </summary>
	private void ShadowText(Rect inRect, string inText)
	{
		Rect position = new Rect(inRect);
		Color color = GUI.color;
		GUI.color = new Color(0f, 0f, 0f);
		GUI.Label(position, inText);
		GUI.color = color;
		position.x += 1f;
		position.y += 1f;
		GUI.Label(position, inText);
	}

	/// <summary>
	/// Removes every army on the given team, found through its AI.
	/// </summary>
	private void ClearArmies(net.velmevel.proto.Team inTeam)
	{
		foreach (ArmyAI aI in CombatObjMgr.Instance.GetAllAIs())
		{
			if (aI.MyArmy.Team == inTeam)
			{
				CombatObjMgr.Instance.Remove(aI.MyArmy.ArmyId);
			}
		}
	}

	private void CreateEncounters()
	{
		ClearArmies(net.velmevel.proto.Team.TEAM_ENEMY);
		// The encounter name is used directly as the map key, so it must be the combined campaign
		// and encounter name that Encounters.BuildName produces, in any letter case.
		IList<EncounterInfo> encounterData = Encounters.Instance.GetEncounterData(m_info.EncounterName, m_info.Difficulty);
		foreach (EncounterInfo item in encounterData)
		{
			// Enemy armies use the enemy log flag; the player side below uses the player log flag.
			CombatMgr.Instance.CreateArmyFromEncounter(item, 0, net.velmevel.proto.Team.TEAM_ENEMY, isPlayer: false, m_info.EnemyLogCombat);
		}
	}

	private void CreatePlayerArmies()
	{
		ClearArmies(net.velmevel.proto.Team.TEAM_FRIEND);
		// Player armies also come from an encounter definition, named by the player config
		// setting.
		IList<EncounterInfo> encounterData = Encounters.Instance.GetEncounterData(m_info.PlayerConfigName, m_info.Difficulty);
		foreach (EncounterInfo item in encounterData)
		{
			CombatMgr.Instance.CreateArmyFromEncounter(item, 0, net.velmevel.proto.Team.TEAM_FRIEND, isPlayer: false, m_info.PlayerLogCombat);
		}
	}
}
