using UnityEngine;
using System;
using System.Collections.Generic;
using net.velmevel.proto;

public class RealmMgr
{
	#region Singleton methods and variables

	/// <summary>
	/// Stores the singleton instance.
	/// </summary>
	private static RealmMgr s_instance = null;

	/// <summary>
	/// Indicates if the instance is valid.
	/// </summary>
	/// <value><c>true</c> if instance is valid; otherwise, <c>false</c>.</value>
	public static bool InstanceValid
	{
		get { return s_instance != null; }
	}

	/// <summary>
	/// Gets the singleton instance.
	/// Creates the instance if it has not yet been created.
	/// </summary>
	public static RealmMgr Instance
	{
		get
		{
			if(s_instance == null)
			{
				s_instance = new RealmMgr();
			}
			return s_instance;
		}
	}
	#endregion

	#region Class instance

	/// <summary>
	/// List of realms.
	/// </summary>
	private List<RealmBase> m_AllRealmsList;

	/// <summary>
	/// Gets/sets the current realm.
	/// </summary>
	/// <value>The current realm.</value>
	public RealmBase CurrentRealm { get; private set; }

	#endregion

	#region Initialization Methods

	/// <summary>
	/// Quick initialization.
	/// </summary>
	public RealmMgr()
	{
		Reload();
	}

	/// <summary>
	/// Reload data sheet.
	/// </summary>
	public void Reload()
	{
		m_AllRealmsList = new List<RealmBase>();

		// gather
		RealmGather gather = new RealmGather();
		gather.LoadData();
		m_AllRealmsList.Add(gather);

		// teleport
		RealmTeleport teleport = new RealmTeleport();
		teleport.LoadData();
		m_AllRealmsList.Add(teleport);

		// ambush
		RealmAmbush ambush = new RealmAmbush();
		ambush.LoadData();
		m_AllRealmsList.Add(ambush);

		// escort
		RealmEscort escort = new RealmEscort();
		escort.LoadData();
		m_AllRealmsList.Add(escort);

		CurrentRealm = null;
	}

	#endregion

	#region Data Access

	/// <summary>
	/// Returns realm game mode type for the given realmId
	/// </summary>
	/// <returns>The mode.</returns>
	/// <param name="realmId">Realm encounter identifier.</param>
	public RealmMode GetMode(string realmId)
	{
		RealmBase realmBase = m_AllRealmsList.Find(x => x.ContainsRealm(realmId));
		if (realmBase != null)
		{
			return realmBase.Mode;
		}

		return RealmMode.REALM_MODE_UNKNOWN;
	}

	/// <summary>
	/// Gets the realm class that contains the given realmId
	/// </summary>
	/// <returns>The realm base.</returns>
	/// <param name="realmId">Realm encounter identifier.</param>
	private RealmBase GetRealmClass(string realmId)
	{
		return m_AllRealmsList.Find(x => x.ContainsRealm(realmId));
	}

	/// <summary>
	/// Gets the categories.
	/// </summary>
	/// <returns>The categories.</returns>
	/// <param name="realmId">Realm identifier.</param>
	public IList<EncounterInfo> GetUIEncounterInfo(string realmId)
	{
		RealmBase realmBase = GetRealmClass(realmId);
		if (realmBase != null)
		{
			return realmBase.GetUIEncounterInfo(realmId);
		}

		return null;
	}

	/// <summary>
	/// Gathers the encounters to load for the specified encounter.
	/// Less encounters needed to load means faster load time.
	/// </summary>
	/// <param name="realmId">RealmID to install the level for.</param>
	/// <param name="loader">Action to perform to load the individual encounters</param>
	public void GatherAssetsForLoading(string realmId, Action<MemHero> loader)
	{
		RealmBase realmBase = GetRealmClass(realmId);
		if (realmBase != null)
		{
			realmBase.GatherAssetsForLoading(realmId, loader);
		}
	}

	#endregion

	#region Realm Control

	/// <summary>
	/// Installs the specified realm.
	/// </summary>
	/// <param name="realmId">RealmID to install.</param>
	public void InstallRealm(string realmId, List<BattleHero> replayList)
	{
		RealmBase realmBase = GetRealmClass(realmId);
		if (realmBase != null)
		{
			CurrentRealm = realmBase;
			realmBase.InstallRealm(realmId, replayList);
		}
		else
		{
			Debug.LogError("Attempting to load a community realm that is missing - realmId: " + realmId);
			CurrentRealm = null;
		}
	}

	/// <summary>
	/// Initializes the realm (after externals are initialized).
	/// </summary>
	public void InitUpdate()
	{
		if (CurrentRealm != null)
		{
			CurrentRealm.InitUpdate();
		}
	}

	/// <summary>
	/// Updates the realm (when level is running).
	/// </summary>
	public void UpdateRealm()
	{
		if (CurrentRealm != null)
		{
			CurrentRealm.UpdateRealm();
		}
	}

	/// <summary>
	/// Whether the realm is completed.
	/// </summary>
	/// <returns><c>true</c> if realm is completed, <c>false</c> otherwise.</returns>
	public bool IsRealmComplete()
	{
		if (CurrentRealm != null)
		{
			return CurrentRealm.IsComplete();
		}

		return false;
	}

	/// <summary>
	/// Forces a retreat to occur for the realm.
	/// </summary>
	public void Retreat()
	{
		if (CurrentRealm != null)
		{
			CurrentRealm.Retreat();
		}
	}

	/// <summary>
	/// Determines if realm should have an AI enemy.
	/// This is true for realms that have enemies on the other
	/// side of a battle.
	/// </summary>
	/// <returns><c>true</c> if realm requires a bot, <c>false</c> otherwise.</returns>
	public bool RequiresEnemyBot()
	{
		if (CurrentRealm != null)
		{
			return CurrentRealm.RequiresEnemyBot();
		}

		return false;
	}

	/// <summary>
	/// Gets the final results of a realm.
	/// </summary>
	/// <param name="result">Outgoing combat result of the realm.</param>
	/// <param name="score">Outgoing combat score of the realm.</param>
	/// <param name="progress">Outgoing combat progress of the realm.</param>
	public void GetFinalResults(out CombatResult result, out int score, out float progress)
	{
		if (CurrentRealm != null)
		{
			CurrentRealm.GetFinalResults(out result, out score, out progress);
		}
		else
		{
			score = 0;
			progress = 0;
			result = CombatResult.CombatResult_Unknown;
		}
	}

	/// <summary>
	/// Should the specified unit be included in the general results (for use in post combat screens, replays, etc.)
	/// </summary>
	/// <returns><c>true</c> if unit should be included, <c>false</c> otherwise.</returns>
	/// <param name="army">Unit to check if it should be included in general results.</param>
	public bool ResultShouldInclude(Army army)
	{
		if (CurrentRealm != null)
		{
			return CurrentRealm.ResultShouldInclude(army);
		}

		return true;
	}

	#endregion

	#region Realm Helpers

	/// <summary>
	/// Gets the world position for a given grid based on row/col.
	/// </summary>
	/// <returns>The position for grid.</returns>
	/// <param name="row">Row.</param>
	/// <param name="col">Col.</param>
	public Vector3 GetPositionForGrid(int row, int col)
	{
		DeployAreaArmy area = DeployMgr.Instance.AttackDeployArea;
		if (area != null)
		{
			// used by the data sheets which columns start on the right side of the board, while the DeployGridPosition x values start on the left
			int x = row;
			int y = -col;
			return area.GridToWorld(y, x);
		}

		// null result
		return Vector3.zero;
	}

	/// <summary>
	/// Gets the grid position for row/col based on passed in vector3
	/// </summary>
	/// <param name="position">World Position.</param>
	/// <param name="row">Row found.</param>
	/// <param name="col">Col found.</param>
	public void GetRowColForPos(Vector3 position, out int row, out int col)
	{
		DeployAreaArmy area = DeployMgr.Instance.AttackDeployArea;
		if (area != null)
		{
			DeployGridPosition pos = new  DeployGridPosition();
			if (area.WorldToGrid (position, out pos, false))
			{
				// used by the data sheets which columns start on the right side of the board, while the DeployGridPosition x values start on the left
				row = pos.y;
				col = -pos.x;
				return;
			}
		}

		// null result
		row = 0;
		col = 0;
	}

	#endregion
}
