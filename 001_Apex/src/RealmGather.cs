using UnityEngine;
using System.Collections.Generic;
using net.velmevel.proto;
using BehaviorDesigner.Runtime;

/// <summary>
/// Purpose of a 'Gather' realm.
/// </summary>
public class RealmGather : RealmBase, IDisableObfuscation
{
	#region Variables

	#region Constants

	/// <summary>
	/// Distance the decor markers are offset along the direction of travel.
	/// </summary>
	private readonly float k_TriggerDistance = 2f;

	/// <summary>
	/// Name of the spreadsheet holding the gather realms.
	/// </summary>
	private readonly string k_SpreadsheetName = "RealmGather";

	/// <summary>
	/// Name of the tab holding the gather realms.
	/// </summary>
	private readonly string k_TabName = "Gather";

	/// <summary>
	/// Progress step needed to trigger the next climb
	/// (adds a score point and plays the drop fx).
	/// </summary>
	private readonly float k_TriggerDuration = 0.25f;

	#endregion

	#region Fields

	/// <summary>
	/// Realm behavior file
	/// </summary>
	private ExternalBehaviorTree m_RealmAI = null;

	/// <summary>
	/// Whether the gather has been completed
	/// </summary>
	private bool m_GatherComplete = false;

	/// <summary>
	/// Time until we close the range event
	/// </summary>
	private float m_CloseRangeTimer;

	/// <summary>
	/// Last progress (at the time of result)
	/// </summary>
	private CombatResult m_LastResult;

	/// <summary>
	/// Last score (at the time of result)
	/// </summary>
	private int m_LastScore;

	/// <summary>
	/// Last progress (at the time of result)
	/// </summary>
	private float m_LastActualProgress;

	/// <summary>
	/// Unit being gathered
	/// </summary>
	private Army m_UnitToGather;

	/// <summary>
	/// AI for the Unit being gathered
	/// </summary>
	private ArmyAI m_AIUnitToGather;

	/// <summary>
	/// Remaining combat time, reported together with the realm progress
	/// </summary>
	private float m_CombatTimer;

	/// <summary>
	/// Time between two moves
	/// </summary>
	private float m_MoveDuration;

	/// <summary>
	/// Timer for moveing to next position
	/// </summary>
	private float m_MovementTimer;

	/// <summary>
	/// Positions in world space where gather triggers are
	/// </summary>
	public List<Vector3> GatherLocations = new List<Vector3>();

	/// <summary>
	/// Progress needed in order to Trigger
	/// ClimbFx
	/// </summary>
	private float m_TriggerClimbFxValue;

	/// <summary>
	/// Index of the next decor to advance
	/// </summary>
	private int m_CurrentClimbFxIndex;

	/// <summary>
	/// Maximum score; reaching it resolves the gather.
	/// </summary>
	private readonly int m_NumberOfClimbFx = 4;

	/// <summary>
	/// Datasheet containing realm specific information
	/// </summary>
	private List<RealmGatherInfo> m_RealmGatherInfoSheet;

	/// <summary>
	/// Combat manager used to trigger the moves
	/// </summary>
	private ICombatInfoProvider m_CombatMgr;

	/// <summary>
	/// Specific asset used to trigger an attack particle effect when a
	/// climb has progressed
	/// </summary>
	private string m_DropFx = string.Empty;

	/// <summary>
	/// Specific sound used to trigger an attack sound effect when a
	/// climb has progressed
	/// </summary>
	private string m_DropSound = string.Empty;

	#endregion

	#endregion

	#region Initialization

	/// <summary>
	/// Quick initialization.
	/// </summary>
	public RealmGather()
	{
		Mode = RealmMode.REALM_MODE_GATHER;
		m_RealmGatherInfoSheet = new List<RealmGatherInfo>();

		m_CombatMgr = CombatMgr.Instance;
	}

	#endregion

	#region Setup

	/// <summary>
	/// Check whether current RealmBase class contains a given realm.
	/// </summary>
	/// <returns><c>true</c>, if realm was contained, <c>false</c> otherwise.</returns>
	/// <param name="realmId">realmId to check for.</param>
	public override bool ContainsRealm(string realmId)
	{
		return m_RealmGatherInfoSheet.Find(r => r.ID == realmId) != null;
	}

	/// <summary>
	/// Gets the unit instances for the specified realm ID.
	/// </summary>
	/// <param name="realmId">RealmID to load the encounter for.</param>
	public override IList<EncounterInfo> GetUIEncounterInfo(string realmId)
	{
		// where different encounters are based on difficulty,
		// can use encounters.getencounter(encounterid, diff) instead
		RealmGatherInfo gatherInfo = GetGatherInfo(realmId);
		if (gatherInfo != null)
		{
			return Encounters.Instance.GetEncounterData(gatherInfo.EncounterId, CampaignDifficulty.CampaignDifficultyNormal);
		}

		return null;
	}

	/// <summary>
	/// Sets up the realm.
	/// </summary>
	/// <param name="realmId">RealmID to setup the realm for.</param>
	/// <param name="replayList">A list of heroes for use in replay.</param>
	public override bool InstallRealm(string realmId, List<BattleHero> replayList)
	{
		// setup combat result
		m_GatherComplete = false;
		m_UnitToGather = null;
		m_TriggerClimbFxValue = k_TriggerDuration;
		m_LastResult = CombatResult.CombatResult_Unknown;
		m_LastScore = 0;
		m_LastActualProgress = 0f;
		CombatMgr.Instance.SetRealmProgress(0.0f, 0.0f);
		GatherLocations = new List<Vector3>();

		// load realm AI if we have not done this yet
		if (m_RealmAI == null)
		{
			m_RealmAI = Resources.Load<ExternalBehaviorTree>("Gather AI");
		}

		RealmGatherInfo gatherInfo = GetGatherInfo(realmId);
		if (gatherInfo != null)
		{
			// setup fx/sound
			m_DropFx = gatherInfo.DropFx;
			m_DropSound = gatherInfo.DropSound;

			// start with initial time
			m_MoveDuration = gatherInfo.Duration;
			m_MovementTimer = m_MoveDuration + gatherInfo.InitialDuration;
			m_CombatTimer = m_MovementTimer;

			// setup decor targets
			RealmPropMgr.Instance.ClearDecorPositions();

			// used for setting decor arrow points from one position to the next
			List<Vector3> gatherPositions = new List<Vector3>();

			// setup locations for target triggers
			foreach (RealmGatherInfo.LocationInfo point in gatherInfo.Locations)
			{
				// collect position info for target triggers
				Vector3 position = RealmMgr.Instance.GetPositionForGrid(point.Row, point.Col);
				GatherLocations.Add(position);
				gatherPositions.Add(position);
				m_CombatTimer += m_MoveDuration;
			}

			// setup final position for the gather target
			Vector3 endPosition = RealmMgr.Instance.GetPositionForGrid(gatherInfo.EndRow, gatherInfo.EndCol);
			GatherLocations.Add(endPosition);

			// create the enemy unit
			IList<EncounterInfo> encounterInfos = Encounters.Instance.GetEncounterData(gatherInfo.EncounterId, CampaignDifficulty.CampaignDifficultyNormal);
			if (encounterInfos.Count > 0)
			{
				if (encounterInfos.Count > 1)
				{
					Debug.LogWarning ("RealmGather - encounter contains more than one hero: " + gatherInfo.EncounterId);
				}
				EncounterInfo enemyInfo = encounterInfos [0];

				// get hero ID for replays
				int heroId = 0;
				if (replayList != null && replayList.Count == 1)
				{
					heroId = replayList [0].heroId;
				}
				m_UnitToGather = CombatMgr.Instance.CreateArmyFromEncounter(enemyInfo, heroId, Team.TEAM_ENEMY, true, false);

				if (m_UnitToGather != null)
				{
					// setup unit
					m_UnitToGather.IgnoresFaceTarget = true;
					m_UnitToGather.ImmuneToStun = true;
					
					// used for setting decor arrow points from one position to the next
					gatherPositions.Insert (0, m_UnitToGather.Position);

					// get AI, give it our behavior tree, and turn off march since we will be handling the movement
					m_AIUnitToGather = CombatObjMgr.Instance.GetAI(m_UnitToGather.ArmyId);
					if (m_AIUnitToGather != null && m_RealmAI != null)
					{
						m_AIUnitToGather.Initialize(m_RealmAI, m_UnitToGather);
						m_AIUnitToGather.IgnoresMarch = true;
						m_AIUnitToGather.HideIndicators = true;
						m_AIUnitToGather.DisableSearch = true;
					}
					m_UnitToGather.SpecialTakeHitFx = gatherInfo.HitFx;
					m_UnitToGather.SpecialTakeHitSound = gatherInfo.HitSound;

					m_CurrentClimbFxIndex = 0;

					// setup decor
					Vector3 previousPosition = (m_UnitToGather.Position - m_UnitToGather.Forward);
					foreach (var position in gatherPositions)
					{
						// find direction from the previous point (initially behind the unit) to this position
						var directionPosition = (position - previousPosition).normalized;

						// offset the marker along that direction
						var markerPosition = position + (directionPosition * k_TriggerDistance);
						RealmPropMgr.Instance.AddDecorPosition(markerPosition, m_CurrentClimbFxIndex);
						m_CurrentClimbFxIndex++;
						previousPosition = position;
					}

					m_CurrentClimbFxIndex = 0;

					// initialized
					return true;
				}

				Debug.LogError ("RealmGather - army could not be created: " + enemyInfo.UnitId);
			}
			else
			{
				Debug.LogError ("RealmGather - encounter is not valid: " + gatherInfo.EncounterId);
			}
		}
		else
		{
			Debug.LogError ("RealmGather - realm is missing: " + realmId);
		}

		return false;
	}

	/// <summary>
	/// Determines if realm should have an AI enemy
	/// </summary>
	/// <returns><c>true</c>, if realm requires a bot, <c>false</c> otherwise.</returns>
	public override bool RequiresEnemyBot()
	{
		return false;
	}

	/// <summary>
	/// Gathers the assets for loading.
	/// </summary>
	/// <param name="realmId">RealmID to gather the units for.</param>
	/// <param name="loader">The action used to load the enemy army.</param>
	public override void GatherAssetsForLoading(string realmId, System.Action<MemHero> loader)
	{
		// gather the encounters
		RealmGatherInfo gatherInfo = GetGatherInfo(realmId);
		if (gatherInfo != null)
		{
			// where different encounters are based on difficulty,
			// can use encounters.getencounter(encounterid, diff) instead
			IList<EncounterInfo> encounterInfos = Encounters.Instance.GetEncounterData(gatherInfo.EncounterId, CampaignDifficulty.CampaignDifficultyNormal);
			foreach (var enemyInfo in encounterInfos)
			{
				loader(enemyInfo.ToMemHero());
			}
		}
	}

	/// <summary>
	/// Starts the realm.
	/// </summary>
	public override void InitUpdate()
	{

	}

	#endregion

	#region Running

	/// <summary>
	/// Updates the realm.
	/// </summary>
	public override void UpdateRealm()
	{
		if (m_GatherComplete)
		{
			// waiting for the time to fire the closerange event and show results
			m_CloseRangeTimer -= Time.deltaTime;
		}
		else if (!ResolveAspect)
		{
			if (!UpdateProgress())
			{
				UpdateMovementTimers();
			}
		}
	}

	/// <summary>
	/// Whether the gather has completed.
	/// </summary>
	/// <returns><c>true</c> if gather is complete, <c>false</c> otherwise.</returns>
	public override bool IsComplete()
	{
		// completion only happens after close range event occurs AND close range window time expires
		if (m_GatherComplete && m_CloseRangeTimer <= 0)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Forces a retreat to occur.
	/// </summary>
	public override void Retreat()
	{
		if (m_AIUnitToGather != null)
		{
			m_AIUnitToGather.HasRetreat ();
		}

		m_LastResult = CombatResult.CombatResult_Defeat;
		m_GatherComplete = true;

		// some delay
		m_CloseRangeTimer = 2f;
	}

	/// <summary>
	/// Gets the final progress value when the realm is completed.
	/// </summary>
	public override void GetFinalResults(out CombatResult result, out int score, out float progress)
	{
		// score and progress are handled in update progress
		result = m_LastResult;
		score = m_LastScore;
		progress = m_LastActualProgress;
	}

	/// <summary>
	/// Should the specified unit be included in the general results (for use in post combat screens, replays, etc.)
	/// </summary>
	/// <returns><c>true</c> if unit should be included, <c>false</c> otherwise.</returns>
	/// <param name="army">Unit to check if it should be included in general results.</param>
	public override bool ResultShouldInclude(Army army)
	{
		// of the enemy team, only the gathered unit is included
		return (army.Team == Team.TEAM_ENEMY) ? (army == m_UnitToGather) : true;
	}

	#endregion

	#region Data Sheet Interaction

	/// <summary>
	/// Load the realrm scripts from the datasheet
	/// </summary>
	public void LoadData()
	{
		m_RealmGatherInfoSheet = new List<RealmGatherInfo>();

		Spreadsheet ss = new Spreadsheet(k_SpreadsheetName);

		int rows = ss.GetNumRows(k_TabName);
		for (int i = 0; i < rows; i++)
		{
			RealmGatherInfo realmInfo = new RealmGatherInfo();
			realmInfo.LoadFrom(ss, k_TabName, i);
			m_RealmGatherInfoSheet.Add(realmInfo);
		}
	}

	/// <summary>
	/// Returns the data sheet values by using the realmID
	/// </summary>
	/// <returns>The gater info.</returns>
	/// <param name="realmId">Realm identifier.</param>
	public RealmGatherInfo GetGatherInfo(string realmId)
	{
		return m_RealmGatherInfoSheet.Find(p => p.ID == realmId);
	}

	#endregion

	#region Custom Methods

	/// <summary>
	/// Results in a successful gather.
	/// </summary>
	public void GatherSuccessfull()
	{
		if (m_GatherComplete)
		{
			return;
		}

		if (m_UnitToGather != null)
		{
			m_UnitToGather.IgnoresCameraWatcher = true;
		}

		// handle AI victory
		foreach (ArmyAI ai in CombatObjMgr.Instance.GetAllAIs())
		{
			if (ai.MyArmy.IsAlive && ai.MyArmy.IsPlayerArmy)
			{
				ai.Victory();
			}
		}

		m_GatherComplete = true;
		m_CloseRangeTimer = 0f;
	}

	/// <summary>
	/// Results in a failed gather.
	/// Shows the failed results with some delay.
	/// </summary>
	public void GatherFailed()
	{
		if (m_GatherComplete)
		{
			return;
		}

		// just in case timer based trigger occurs at the same time as a move (e.g. end point)
		UpdateProgress();

		m_GatherComplete = true;

		// some delay after fail
		m_CloseRangeTimer = 2f;
	}

	/// <summary>
	/// Counts down to the next move and triggers it when due.
	/// </summary>
	private void UpdateMovementTimers()
	{
		m_MovementTimer -= CombatTimebase.Instance.DeltaTime;
		if (m_MovementTimer <= 0)
		{
			m_MovementTimer = m_MoveDuration;
			
			// trigger the next move
			m_CombatMgr.TriggerCommanderAbility(m_UnitToGather.ArmyId, false);

			// fade the current decor
			AdvanceDecor();
		}
	}

	/// <summary>
	/// Fades the current decor and moves on to the next one.
	/// </summary>
	private void AdvanceDecor()
	{
		RealmPropDecor decor = RealmPropMgr.Instance.GetRealmPropDecor(m_CurrentClimbFxIndex);
		if (decor != null)
		{
			decor.gameObject.SendMessage("BeginFade");
		}

		m_CurrentClimbFxIndex ++;
	}

	/// <summary>
	/// Update the gather progress bar indicator.
	/// Checks to see if units are still alive
	/// which indicates progress.
	/// </summary>
	private bool UpdateProgress()
	{
		if (m_UnitToGather != null)
		{
			// update progress
			m_LastActualProgress = 1;
			if(m_UnitToGather.IsAlive)
			{
				m_LastActualProgress = Mathf.Clamp01(1f - ((float)m_UnitToGather.Stats.CurrentHp/(float)m_UnitToGather.Stats.MaxHp));
			}

			m_CombatTimer -= CombatTimebase.Instance.DeltaTime;
			CombatMgr.Instance.SetRealmProgress(m_LastActualProgress, m_CombatTimer);

			// trigger climb/score as necessary.
			// just in case more than 1 step happens between updates on slower devices, it does checks and balances on played events.
			if (m_LastActualProgress >= m_TriggerClimbFxValue)
			{
				int gatherTriggered = 0;
				while (m_LastActualProgress >= m_TriggerClimbFxValue)
				{
					m_TriggerClimbFxValue += k_TriggerDuration;

					gatherTriggered ++;

					if (m_LastScore < m_NumberOfClimbFx)
					{
						m_LastScore ++;
					}
				}

				// play fx only once per frame
				if (gatherTriggered > 0)
				{
					PlayDropFXs(gatherTriggered);
				}
			}
		}

		if (ResolveAspect)
		{
			// full score reached - win
			m_LastResult = CombatResult.CombatResult_Victory;
			m_LastScore = m_NumberOfClimbFx;
			m_LastActualProgress = 1;
			return true;
		}

		// not resolved yet - counts as failed until then
		m_LastResult = CombatResult.CombatResult_Defeat;

		return false;
	}

	/// <summary>
	/// Checks for win result
	/// </summary>
	/// <value><c>true</c> if resolve attack; otherwise, <c>false</c>.</value>
	private bool ResolveAspect
	{
		get { return m_LastScore >= m_NumberOfClimbFx; }
	}

	/// <summary>
	/// Plays the various drop fxs or climb fxs (used as a similiar feedback loop to the accuracy meter)
	/// </summary>
	/// <param name="number">Number.</param>
	private void PlayDropFXs(int number)
	{
		// sound can only play once
		// (we may be missing some, but don't want them all to play at same time)
		if (!string.IsNullOrEmpty(m_DropSound))
		{
			m_UnitToGather.ICO_PlaySoundHighPriority(m_DropSound);
		}

		// fx can play multiple times, so do a loop here
		if (!string.IsNullOrEmpty(m_DropFx))
		{
			Vector3 position = m_UnitToGather.Position;
			for (int i = 0; i < number; i++)
			{
				FXMgr.PlayFX(m_DropFx, position, new Quaternion());
			}
		}
	}
	#endregion
}
