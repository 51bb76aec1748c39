using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;

/// <summary>
/// The grid one side deploys its armies on, laid out from this object's position along its right
/// (columns) and forward (rows) axes. Each cell knows the occupier standing on it and the deploy
/// ability markers that target it.
/// </summary>
public class DeployAreaArmy : MonoBehaviour
{
	/// <summary>
	/// One cell of the grid.
	/// </summary>
	public class CellInfo
	{
		public IDeployOccupier occupier;

		public readonly List<DeployAbilityIndicator> targetCells = new List<DeployAbilityIndicator>();

		public bool IsOccupied
		{
			get { return occupier != null; }
		}
	}

	/// <summary>
	/// The side that deploys here: the attack grid is the player's, the defense grid the other side's.
	/// </summary>
	public Team team = Team.TEAM_FRIEND;

	public int gridSizeX = 3;

	public int gridSizeY = 5;

	public float cellSize = 4f;

	/// <summary>
	/// Shown while the grid is highlighted.
	/// </summary>
	public GameObject gridVisual;

	/// <summary>
	/// Where the deploy camera stands for this area.
	/// </summary>
	public Transform cameraLocator;

	private CellInfo[,] m_cells;

	/// <summary>
	/// The way this side's armies march, along the grid's rows.
	/// </summary>
	public Vector3 MarchDirection { get; private set; }

	private CellInfo[,] Cells
	{
		get
		{
			if (m_cells == null || m_cells.GetLength(0) != gridSizeX || m_cells.GetLength(1) != gridSizeY)
			{
				m_cells = new CellInfo[gridSizeX, gridSizeY];
				for (int x = 0; x < gridSizeX; x++)
				{
					for (int y = 0; y < gridSizeY; y++)
					{
						m_cells[x, y] = new CellInfo();
					}
				}
			}
			return m_cells;
		}
	}

	void Awake()
	{
		MarchDirection = transform.forward;
		if (DeployMgr.Instance != null)
		{
			DeployMgr.Instance.SetDeployArea(this, team);
		}
	}

	/// <summary>
	/// Null for a position off the grid.
	/// </summary>
	public CellInfo GetCell(DeployGridPosition pos)
	{
		if (pos == null || pos.x < 0 || pos.y < 0 || pos.x >= gridSizeX || pos.y >= gridSizeY)
		{
			return null;
		}
		return Cells[pos.x, pos.y];
	}

	/// <summary>
	/// The centre of the cell in the world.
	/// </summary>
	public Vector3 GridToWorld(DeployGridPosition pos)
	{
		return transform.position + transform.right * ((pos.x + 0.5f) * cellSize) + transform.forward * ((pos.y + 0.5f) * cellSize);
	}

	public Vector3 GridToWorld(int x, int y)
	{
		return GridToWorld(new DeployGridPosition(x, y));
	}

	/// <summary>
	/// The cell under the world position. Off the grid this gives false, unless clamp is set, which
	/// gives the nearest cell.
	/// </summary>
	public bool WorldToGrid(Vector3 position, out DeployGridPosition pos, bool clamp)
	{
		Vector3 local = position - transform.position;
		int x = Mathf.FloorToInt(Vector3.Dot(local, transform.right) / cellSize);
		int y = Mathf.FloorToInt(Vector3.Dot(local, transform.forward) / cellSize);
		bool inside = x >= 0 && y >= 0 && x < gridSizeX && y < gridSizeY;
		if (clamp)
		{
			x = Mathf.Clamp(x, 0, gridSizeX - 1);
			y = Mathf.Clamp(y, 0, gridSizeY - 1);
		}
		pos = new DeployGridPosition(x, y);
		return inside || clamp;
	}

	/// <summary>
	/// True when every cell of the shape (the origin plus each offset) is on the grid and free, or
	/// held by the occupier itself.
	/// </summary>
	public bool CanOccupy(IDeployOccupier occupier, DeployGridPosition origin, ICollection<DeployGridPosition> offsets)
	{
		foreach (DeployGridPosition offset in offsets)
		{
			CellInfo cell = GetCell(new DeployGridPosition(origin.x + offset.x, origin.y + offset.y));
			if (cell == null || (cell.IsOccupied && cell.occupier != occupier))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Moves the occupier's claim to the shape at the origin; the cells it held before are freed.
	/// </summary>
	public void Occupy(IDeployOccupier occupier, DeployGridPosition origin)
	{
		Vacate(occupier);
		foreach (DeployGridPosition offset in occupier.OccupyOffsets)
		{
			CellInfo cell = GetCell(new DeployGridPosition(origin.x + offset.x, origin.y + offset.y));
			if (cell != null)
			{
				cell.occupier = occupier;
			}
		}
		occupier.OccupyOrigin = origin;
		occupier.OccupierWorldPosition = GridToWorld(origin);
	}

	public void Vacate(IDeployOccupier occupier)
	{
		foreach (CellInfo cell in Cells)
		{
			if (cell.occupier == occupier)
			{
				cell.occupier = null;
			}
		}
	}

	public void SetGridHighlighted(bool highlighted)
	{
		if (gridVisual != null)
		{
			gridVisual.SetActive(highlighted);
		}
	}

	public void SetMarchDirections()
	{
		Vector3 forward = transform.forward;
		forward.y = 0f;
		MarchDirection = forward.normalized;
	}

	public void LocateCamera()
	{
		Camera camera = DeployMgr.Instance.targetCamera;
		if (cameraLocator != null && camera != null)
		{
			camera.transform.position = cameraLocator.position;
			camera.transform.rotation = cameraLocator.rotation;
		}
	}

	/// <summary>
	/// Keeps where the player put each of the player's armies for the team being fought with.
	/// </summary>
	public void SaveDeploySettings()
	{
		HeroMgr heroMgr = PlayerMgr.Instance.GetLocalPlayer().HeroMgr;
		List<IDeployOccupier> saved = new List<IDeployOccupier>();
		foreach (CellInfo cell in Cells)
		{
			Army army = cell.occupier as Army;
			if (army == null || saved.Contains(army) || !army.IsFriend(Team.TEAM_FRIEND))
			{
				continue;
			}
			saved.Add(army);
			heroMgr.UpdateTeamDeploySettings(heroMgr.CurrentBattleTeamType, army.MyHero.info.id, army.OccupyOrigin, heroMgr.CurrentBattleTeamSecondaryType);
		}
		heroMgr.SaveTeamDeploySettings(heroMgr.CurrentBattleTeamType, heroMgr.CurrentBattleTeamSecondaryType);
	}
}
