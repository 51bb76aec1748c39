/*
 * A stone item view that also keeps the reward id as heroId.
 */
using UnityEngine;

public class UIInventoryItemHero : UIInventoryItemStone 
{
	public string heroId = string.Empty;

	public override void SetInfo(UIGameThingInfo reward)
	{
		base.SetInfo(reward);
		heroId = reward.id;
	}
}
