namespace usequencer
{
/// <summary>
/// Drags an occupier that spans several cells; it may only be put down where all its cells are
/// free.
/// </summary>
public class DeployDraggingArmy : DeployDraggingObject
{
	public IDeployOccupier occupier;

	protected override IDeployOccupier Occupier
	{
		get { return occupier; }
	}
}
}
