/*
 * A resource building upgrade dialog that only sets its name through Init.
 */
using UnityEngine;

public class GameDialogMineUpgrade : GameDialogResourceBuildingUpgrade
{
    private void Awake()
	{
		Init ("MineUpgrade");
	}
}
