/*
 * Menu button with a notification badge showing the pending battle count, hidden when the count is
 * zero or less.
 */
using UnityEngine;

public class UICityContextMenuButtonBattle : UICityContextMenuButton
{
	public UINotification notification;

	public void SetBattleNum(int battleNum)
	{
		if (notification != null)
		{
			NGUITools.SetActive(notification.gameObject, battleNum > 0);
			notification.SetNumber(battleNum);
		}
	}
}
