/*
 * A resource building info dialog that only sets its name through Init.
 */
using UnityEngine;

public class GameDialogMineInfo : GameDialogResourceBuildingInfo
{
	private void Awake()
	{
		Init ("MineInfo");
	}
}
