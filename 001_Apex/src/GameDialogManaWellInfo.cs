/*
 * A storage info dialog that only sets its name through Init.
 */
using UnityEngine;


public class GameDialogManaWellInfo : GameDialogStorageInfo
{
	private void Awake()
	{
		Init ("ManaWellInfo");
	}
}
