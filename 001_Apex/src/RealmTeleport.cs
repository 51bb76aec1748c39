/*
 * Runs a teleport realm in which one main enemy army stands still while the player's side wears it
 * down. Each realm is described by one spreadsheet row that LoadData reads. InstallRealm needs
 * that data: it resets state, registers decor positions with RealmPropMgr for each configured grid
 * cell and for the enemy's start, and spawns the encounter. Each frame, UpdateRealm turns the main
 * enemy's lost health into progress, score and prop pulses. It ends the realm when that enemy dies
 * or has no one left to face, and it also runs the enemy's ability timer and moves the pulse
 * indicator. After completion, IsComplete waits out a short delay before it reports true.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using net.velmevel.proto;
using BehaviorDesigner.Runtime;


public class RealmTeleport : RealmBase
{	
	//-----------------
	// Member Variables
	//-----------------

	readonly string SearchPath = "Defs/Realms/Gamedata_Realm_Teleport";

	/// <summary>
	/// Filled by LoadData with one entry per spreadsheet row, and empty until then, so lookups find
	/// nothing before loading.
	/// </summary>
	List<RealmTeleportInfo> m_Info;
	ExternalBehaviorTree m_EnemyBt;
	bool m_isComplete = false;
	float m_specialDelay = 0.0f;
	CombatResult m_result = CombatResult.CombatResult_Unknown;
	int m_score = 0;
	float m_progress = 0.0f;
	string m_droppingFx = string.Empty;
	string m_droppingSound = string.Empty;
	/// <summary>
	/// Progress step between pulses: each 0.25 of health lost can earn one pulse and one score
	/// point.
	/// </summary>
	readonly float m_destinationCooldown = 0.25f;
	/// <summary>
	/// Next progress threshold to cross; InstallRealm resets it to 0.
	/// </summary>
	float m_nextDestinationProgress = 0.0f;
	Army m_enemyArmy = null;
	ICombatInfoProvider m_CIP;
	float m_currentDuration = 0.0f;
	/// <summary>
	/// Seconds left before the enemy's ability roll; at zero or below the timer is idle until
	/// TeleportComplete arms it again.
	/// </summary>
	float m_abilityMinDelay;
	int m_abilityActiveChance;
	/// <summary>
	/// Decor id whose pulse is currently lit, or -1 when none is.
	/// </summary>
	int m_indicatorUpdateId = -1;
	/// <summary>
	/// Decor id that should be lit; UpdatePulse brings m_indicatorUpdateId into line with it.
	/// </summary>
	int m_indicatorStartId = -1;

	/// <summary>
	/// World positions of the configured locations, followed by the enemy's start, in the same
	/// order as the ids handed to RealmPropMgr.
	/// </summary>
	public List<Vector3> TeleportLocations = new List<Vector3>();





	//-------------
	// Constructors
	//-------------

	public RealmTeleport()
	{
		// Derived members
		Mode = RealmMode.REALM_MODE_TELEPORT;

		// Local members
		m_Info = new List<RealmTeleportInfo>();

		// Local members
		m_CIP = CombatMgr.Instance;
	}



	//---------
	// Methods
	//---------

	public override bool ContainsRealm(string realmId)
	{
		return null != m_Info.Find( info => info.ID == realmId);
	}

	public override IList<EncounterInfo> GetUIEncounterInfo(string realmId)
	{
		RealmTeleportInfo Info = GetTeleportInfo(realmId);
		if (Info != null)
		{
			return Encounters.Instance.GetEncounterData(Info.EncounterId, CampaignDifficulty.CampaignDifficultyNormal);
		}
		
		return null;
	}

	public override void GatherAssetsForLoading(string realmId, Action<MemHero> loader)
	{
		IList<EncounterInfo> encounterInfos = GetUIEncounterInfo(realmId);
		if (encounterInfos != null)
		{
			foreach (var enemyInfo in encounterInfos)
			{
				loader(enemyInfo.ToMemHero());
			}
		}
	}


	
	//------
	// Jobs
	//------

	public override bool InstallRealm(string realmId, List<BattleHero> replayList)
	{
		// Refresh member variables
		m_isComplete = false;
		m_result = CombatResult.CombatResult_Unknown;
		m_score = 0;
		m_progress = 0.0f;
		m_enemyArmy = null;
		m_nextDestinationProgress = 0.0f;
		m_indicatorUpdateId = -1;
		m_indicatorStartId = -1;
		CombatMgr.Instance.SetRealmProgress(0.0f, 0.0f);
		// Props and the progress bar restart from zero, so a realm installed again begins fresh.
		RealmPropMgr.Instance.OnPropReset();
		TeleportLocations = new List<Vector3>();
		
		// Grab the behavior tree if we don't have one
		if (m_EnemyBt == null)
		{
			m_EnemyBt = Resources.Load<ExternalBehaviorTree>("Bots/ai_BotStationaryIdle");
		}
		
		// Get the info..
		RealmTeleportInfo Info = GetTeleportInfo(realmId);
		if (Info != null)
		{
			// Cache off these values
			m_currentDuration = Mathf.Max(Info.ActiveDelay, 0.1f);
			m_abilityMinDelay = 0.0f;
			m_abilityActiveChance = Info.ActiveChance;
			m_abilityMissed = false;
			// Old decor is released before new positions are queued. RealmPropMgr attaches decor
			// to queued positions in its own Update, so GetRealmPropDecor can return null until
			// that has run.
			RealmPropMgr.Instance.ClearDecorPositions();

			// Decor ids count up from 0 in location order. With the two locations LoadFrom reads,
			// those get ids 0 and 1 and the enemy's start gets 2.
			int teleportIndex = 0;
			foreach (RealmTeleportInfo.LocationInfo loc in Info.Locations)
			{
				Vector3 location = RealmMgr.Instance.GetPositionForGrid(loc.Row, loc.Col);
				TeleportLocations.Add(location);

				// Add a realm prop in this location
				RealmPropMgr.Instance.AddDecorPosition(location, teleportIndex);
				teleportIndex++;
			}
			
			m_droppingFx = Info.DropFx;
			m_droppingSound = Info.DropSound;

			// Fetch the Encounter
			IList<EncounterInfo> wavesToSpawn = Encounters.Instance.GetEncounterData(Info.EncounterId, CampaignDifficulty.CampaignDifficultyNormal);
			
			// We're not going to have parallel encounters, so cache off the first one and just work with that.
			if (wavesToSpawn.Count > 0)
			{
				// Create an enemy in this location
				int heroId = 0;
				if(replayList != null)
				{
					// A matching replay entry supplies the hero id and is then removed, so two
					// waves of the same unit use two different entries; with no match the hero id
					// stays 0.
					BattleHero hero = replayList.Find(entry => entry.memHero.id == wavesToSpawn[0].UnitId);
					if( hero != null ) { heroId = hero.heroId; replayList.Remove(hero); }
				}
				m_enemyArmy = CombatMgr.Instance.CreateArmyFromEncounter(wavesToSpawn[0], heroId, Team.TEAM_ENEMY, true, false);
				if (m_enemyArmy != null)
				{
					// The enemy's starting spot is a teleport location too
					TeleportLocations.Add(m_enemyArmy.Position);
					RealmPropMgr.Instance.AddDecorPosition(m_enemyArmy.Position, teleportIndex);
					// The indicator pulse starts on the enemy's own start position.
					m_indicatorStartId = teleportIndex;
					teleportIndex++;

					// Make sure we're in place
					ArmyAI enemyAi = CombatObjMgr.Instance.GetAI(m_enemyArmy.ArmyId);
					if (enemyAi != null)
					{
						// Set the behavior
						if (m_EnemyBt != null)
						{
							enemyAi.Initialize(m_EnemyBt, m_enemyArmy);
							enemyAi.IgnoresMarch = true;
							enemyAi.HideIndicators = true;
						}
					}

				}
				else
				{
					Debug.LogError("CreateArmyFromEncounter Failed for " + wavesToSpawn[0].UnitId);
					return false;
				}
			
				// Spawn the rest of the set
				for (int i = 1; i < wavesToSpawn.Count; ++i)
				{	
					// Create an enemy in this location
					int innerHeroId = 0;
					if(replayList != null)
					{
						BattleHero hero = replayList.Find(entry => entry.memHero.id == wavesToSpawn[i].UnitId);
						if( hero != null ) { innerHeroId = hero.heroId; replayList.Remove(hero); }
					}
					Army back = CombatMgr.Instance.CreateArmyFromEncounter(wavesToSpawn[i], innerHeroId, Team.TEAM_ENEMY, true, false);
					
					// Make sure we're in place
					ArmyAI backAi = CombatObjMgr.Instance.GetAI(back.ArmyId);
					if (backAi != null)
					{
						backAi.MarchInPlace = true;
						backAi.HideIndicators = true;
					}
				}
				
				// Success
				return true;
			}
			else
			{
				Debug.LogError("RealmTeleport InstallRealm: No enemy at encounter: " + Info.EncounterId);
			}
		}
		else
		{
			Debug.LogError("RealmTeleport InstallRealm: Couldn't find Realm: " + realmId);
		}
		
		return false;
	}
	
	
	public override void InitUpdate()
	{
		UpdatePulse();
	}


	public override void UpdateRealm()
	{
		// Once complete, only the end delay counts down, using Unity's frame Time.deltaTime rather
		// than the combat timebase.
		if (m_isComplete)
		{
			m_specialDelay -= Time.deltaTime;
		}
		else
		{
			// UpdateProgress runs before UpdateRealmStatus so that, on the frame the enemy dies,
			// the final threshold pulses still launch and the props switch to continuous.
			UpdateProgress();
			UpdateRealmStatus();
			UpdateAbilityTimer();
			UpdatePulse();
		}
	}

	public override bool IsComplete()
	{
		if (m_isComplete)
		{
			return m_specialDelay <= 0.0f;
		}
		return false;
	}
	
	
	public override void Retreat()
	{
		// Note the result and convince the UI to move on
		m_result = CombatResult.CombatResult_Retreat;
		m_isComplete = true;
		// Two seconds must pass before IsComplete reports true.
		m_specialDelay = 2.0f;
		RealmPropMgr.Instance.OnPropContinuous(true);
	}
	
	
	public override bool RequiresEnemyBot()
	{
		// The enemy just sits there, we don't need a bot
		return false;
	}
	
	
	public override void GetFinalResults(out CombatResult result, out int score, out float progress)
	{
		result = m_result;
		score = m_score;
		progress = m_progress;
	}
	
	
	public override bool ResultShouldInclude(Army army)
	{
		// Among enemy armies only the main one counts toward results, while every non-enemy army
		// counts.
		if (army.Team == Team.TEAM_ENEMY)
		{
			if (army == m_enemyArmy)
			{
				return true;
			}

			return false;
		}
		return true;
	}




	//------------
	// Data Access
	//------------

	public void LoadData()
	{
		// Setup the list
		m_Info = new List<RealmTeleportInfo>();
		
		// Open the spreadsheet and read the data
		Spreadsheet ss = new Spreadsheet(SearchPath);
		const string tabName = "Teleport";
		// Each row of the Teleport tab becomes one RealmTeleportInfo, and calling this again
		// replaces any earlier data.
		int rows = ss.GetNumRows(tabName);
		for (int row = 0; row < rows; ++row)
		{
			RealmTeleportInfo Info = new RealmTeleportInfo();
			Info.LoadFrom(ss, tabName, row);
			
			m_Info.Add(Info);
		}
	}
	
	
	public RealmTeleportInfo GetTeleportInfo(string realmId)
	{
		// Returns the first row whose ID matches, or null, so a duplicated ID only ever resolves
		// to its first row.
		return m_Info.Find(info => info.ID == realmId);
	}
	
	
	//-------
	//Helpers
	//-------

	void UpdateRealmStatus()
	{
		//All we're looking for is for our mouse prof to die.
		if( m_enemyArmy != null )
		{
			// While the main enemy lives, the realm ends as a retreat only when HasEnemies reports
			// no opponents left for the enemy team.
			if(m_enemyArmy.IsAlive)
			{
				if(!CombatMgr.Instance.HasEnemies(Team.TEAM_ENEMY))
				{
					// Nobody left to fight the enemy, end the battle
					m_result = CombatResult.CombatResult_Retreat;
					m_isComplete = true;
					m_specialDelay = 2.0f;
					RealmPropMgr.Instance.OnPropContinuous(true);
				}
			}
			else
			{
				//Enemy died, so we top off score and progress
				m_result = CombatResult.CombatResult_Victory;
				// A kill sets full score and progress, whatever UpdateProgress had reached.
				m_score = 4;
				m_progress = 1.0f;
				m_isComplete = true;
				m_specialDelay = 2.0f;
			}
		}
		else
		{
			// Without a main enemy the realm ends at once and keeps whatever result it had.
			m_isComplete = true;
			Debug.Log("No Enemy!");
		}
	}


	void UpdateProgress()
	{
		//Really just need it to tie progress score int
		if (m_enemyArmy != null)
		{
			m_progress = 1.0f;
			// Progress is the share of health lost, so 300 of 1200 HP left gives 0.75; a dead army
			// stays at 1.
			if (m_enemyArmy.IsAlive)
			{ m_progress = Mathf.Clamp01 (1.0f - ((float)m_enemyArmy.Stats.CurrentHp / (float)m_enemyArmy.Stats.MaxHp)); }

			CombatMgr.Instance.SetRealmProgress(m_progress, 0.0f);

			//Update pulses based on progress
			if (m_progress >= m_nextDestinationProgress)
			{
				int numPulsesToLaunch = 0;

				// Each crossed 0.25 step counts a pulse and a score point only while progress is
				// at least 0.25, so the 0 step used up at full health earns nothing. With the next
				// threshold at 0.25 and progress now 0.6, the steps at 0.25 and 0.5 both count,
				// score rises by two and the next threshold becomes 0.75; score stops at 4.
				while (m_progress >= m_nextDestinationProgress)
				{
					if (m_progress >= m_destinationCooldown)
					{
						numPulsesToLaunch++;
						if (m_score < 4)
						{ m_score++; }
					}
					
					m_nextDestinationProgress += m_destinationCooldown;
				}

				// Props advance one step on each frame a threshold is crossed, and switch to
				// continuous once progress reaches 1.
				if (m_progress < 1.0f)
				{
					RealmPropMgr.Instance.OnPropAdvance();
				}
				else
				{
					RealmPropMgr.Instance.OnPropContinuous(true);
				}
				
				if (numPulsesToLaunch > 0)
				{
					LaunchPulses(numPulsesToLaunch);
				}
			}
		}
	}

	/// <summary>
	/// Arms the ability countdown with the cached delay; UpdateAbilityTimer does nothing until this
	/// has been called.
	/// </summary>
	public void TeleportComplete()
	{
		m_abilityMinDelay = m_currentDuration;
	}

	private bool m_abilityMissed;
	/// <summary>
	/// Moves the indicator to another decor id, and UpdatePulse applies the change.
	/// </summary>
	public void SetCurrentLocationIndex(int locationId)
	{
		m_indicatorStartId = locationId;
	}

	void UpdatePulse()
	{
		// Turns off the previous pulse and lights the decor for m_indicatorStartId. If that decor
		// has not been placed yet, m_indicatorUpdateId stays -1 and the next call tries again.
		if (m_indicatorUpdateId != m_indicatorStartId)
		{
			if (m_indicatorUpdateId >= 0)
			{
				// Turn off the old pulse
				RealmPropDecor oldDecor = RealmPropMgr.Instance.GetRealmPropDecor(m_indicatorUpdateId);
				if(oldDecor != null) { oldDecor.gameObject.SendMessage("DeactivatePulse"); }
				m_indicatorUpdateId = -1;
			}
			
			RealmPropDecor decor = RealmPropMgr.Instance.GetRealmPropDecor(m_indicatorStartId);
			if (decor != null)
			{
				// Turn on the new pulse
                decor.gameObject.SendMessage("Activate");
				m_indicatorUpdateId = m_indicatorStartId;
			}
		}
	}

	void UpdateAbilityTimer() 
	{
		// The countdown pauses while marching is enabled.
		if (TargetMgr.Instance.MarchEnabled)
		{ return; }

		if (m_abilityMinDelay > 0)
		{
			m_abilityMinDelay -= CombatTimebase.Instance.DeltaTime;
			if(m_abilityMinDelay <= 0)
			{
				// Range(0, 100) gives 0 to 99 and a roll at or below the chance passes, so
				// ActiveChance 30 succeeds on 31 of 100 values. A failed roll leaves the timer at
				// or below zero, so the next roll waits for another TeleportComplete, and that
				// roll always triggers.
				int roll = UnityEngine.Random.Range(0, 100);
				if(m_abilityMissed || roll <= m_abilityActiveChance)
				{				
					m_abilityMissed = false;
					m_abilityMinDelay = 0.0f;
					m_CIP.TriggerCommanderAbility(m_enemyArmy.ArmyId, false);

				} else {
					m_abilityMissed = true;
				}

			}
		}
	}

	/// <summary>
	/// Plays the drop sound once per call but the drop effect numPlayed times, all at the enemy's
	/// position; an empty name skips that part.
	/// </summary>
	void LaunchPulses(int numPlayed)
	{
		// Sound
		if (!string.IsNullOrEmpty(m_droppingSound))
		{
			m_enemyArmy.ICO_PlaySoundLowPriority(m_droppingSound);
		}
		
		// Effect
		if (!string.IsNullOrEmpty(m_droppingFx))
		{
			Vector3 targetPos = m_enemyArmy.Position;
			for (int i = 0; i < numPlayed; ++i)
			{
				FXMgr.PlayFX(m_droppingFx, targetPos, new Quaternion());
			}
		}
	}
}
