using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows, while deploying, the cells an army's deploy ability will reach: the cells at the given
/// offsets from the army's cell are marked as targeted by this indicator, and an army standing on
/// one of them reads the indicator's texts and icon.
/// </summary>
public class DeployAbilityIndicator : MonoBehaviour
{
	public string IconName;

	public string ActivateText;

	public string DeactivateText;

	/// <summary>
	/// Played on each targeted cell when the army is put down.
	/// </summary>
	public string confirmFX;

	public List<DeployGridPosition> targetOffsets = new List<DeployGridPosition>();

	private readonly List<DeployAreaArmy.CellInfo> m_targeted = new List<DeployAreaArmy.CellInfo>();

	/// <summary>
	/// Marks the cells around the host position; cells off the grid are left out.
	/// </summary>
	public void MoveTo(DeployAreaArmy area, DeployGridPosition hostPos)
	{
		foreach (DeployAreaArmy.CellInfo cell in m_targeted)
		{
			cell.targetCells.Remove(this);
		}
		m_targeted.Clear();
		foreach (DeployGridPosition pos in GetTargetPositions(hostPos))
		{
			DeployAreaArmy.CellInfo cell = area.GetCell(pos);
			if (cell != null)
			{
				cell.targetCells.Add(this);
				m_targeted.Add(cell);
			}
		}
	}

	public void PlayConfirmFXs(DeployAreaArmy area, DeployGridPosition hostPos)
	{
		foreach (DeployGridPosition pos in GetTargetPositions(hostPos))
		{
			if (area.GetCell(pos) != null)
			{
				PlayConfirmFX(area, pos);
			}
		}
	}

	public void PlayConfirmFX(DeployAreaArmy area, DeployGridPosition pos)
	{
		FXMgr.PlayFX(confirmFX, area.GridToWorld(pos), Quaternion.identity);
	}

	private IEnumerable<DeployGridPosition> GetTargetPositions(DeployGridPosition hostPos)
	{
		foreach (DeployGridPosition offset in targetOffsets)
		{
			yield return new DeployGridPosition(hostPos.x + offset.x, hostPos.y + offset.y);
		}
	}
}
