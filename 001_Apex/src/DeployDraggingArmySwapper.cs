namespace usequencer
{
/// <summary>
/// Drags a one-cell occupier; put down on a cell another one-cell occupier that may swap holds,
/// the two change places.
/// </summary>
public class DeployDraggingArmySwapper : DeployDraggingObject
{
	public IDeployOccupier occupier;

	protected override IDeployOccupier Occupier
	{
		get { return occupier; }
	}

	private IDeployOccupier GetSwapPartner(DeployGridPosition cell)
	{
		DeployAreaArmy.CellInfo info = Area.GetCell(cell);
		if (info == null || !info.IsOccupied || info.occupier == occupier)
		{
			return null;
		}
		IDeployOccupier other = info.occupier;
		return other.CanSwap && other.OccupyOffsets.Count <= 1 ? other : null;
	}

	protected override bool CanPlace(DeployGridPosition cell)
	{
		return base.CanPlace(cell) || GetSwapPartner(cell) != null;
	}

	protected override void Place(DeployGridPosition cell, DeployGridPosition startOrigin)
	{
		IDeployOccupier other = GetSwapPartner(cell);
		if (other != null)
		{
			Area.Vacate(other);
			Area.Occupy(occupier, cell);
			Area.Occupy(other, startOrigin);
			other.PlayDropFXs();
		}
		else
		{
			base.Place(cell, startOrigin);
		}
	}
}
}
