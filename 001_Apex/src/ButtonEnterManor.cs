/*
 * Click handler that switches the client to manor mode through ClientControl, except in battle
 * mode, where a click has no effect. OnLeaveBattle makes the same switch when its confirm flag is
 * true.
 */
using UnityEngine;
using net.velmevel.proto;

public class ButtonEnterManor : MonoBehaviour
{
	private void OnLeaveBattle(bool confirm)
	{
		if (confirm)
		{
			ClientControl.Instance.ChangeGameMode(GameMode.GAMEMODE_MANOR, true);
		}
	}

	private void OnClick()
	{
		if (ClientControl.Instance.GameMode == GameMode.GAMEMODE_BATTLE)
		{
		}
		else
		{
			ClientControl.Instance.ChangeGameMode(GameMode.GAMEMODE_MANOR, true);				
		}
	}
}
