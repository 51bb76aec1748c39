/*
 * A storage info dialog that only sets its name through Init.
 */
using UnityEngine;


public class GameDialogMarketInfo : GameDialogStorageInfo
{
	private void Awake()
	{
		Init ("MarketInfo");
	}
}
