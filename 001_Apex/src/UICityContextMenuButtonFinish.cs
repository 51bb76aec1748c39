/*
 * Menu button that writes a cost number on its label when one is assigned.
 */
using UnityEngine;

public class UICityContextMenuButtonFinish : UICityContextMenuButton
{
	public UILabel labelCost;

	public void SetFinishCost(int cost)
	{
		if (labelCost != null)
		{
			labelCost.text = cost.ToString();
		}
	}

}
