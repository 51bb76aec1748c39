/*
 * Click handler that switches the client to manor mode on every click, whatever the current mode.
 */
using UnityEngine;
using net.velmevel.proto;

public class ButtonTestEnterManor : MonoBehaviour
{
	private void OnClick()
	{
		ClientControl.Instance.ChangeGameMode(GameMode.GAMEMODE_MANOR, true);
	}
}
