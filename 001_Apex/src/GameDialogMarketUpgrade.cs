/*
 * A storage upgrade dialog that only sets its name through Init.
 */
using UnityEngine;

public class GameDialogMarketUpgrade : GameDialogStorageUpgrade
{
	private void Awake()
	{
		Init ("MarketUpgrade");
	}
}
