/*
 * Forwards each drag's angle change to the owning GameScreenChest, ignoring drags when no owner is
 * set.
 */
using UnityEngine;

public class UITreasureRoomDragPanel : UIDragPanel
{
	public GameScreenChest owner;

	protected override void DoDragLogic(float deltaDegree)
	{
		if (owner == null)
		{
			return;
		}
		owner.DragFocus(deltaDegree);
	}
}
