/*
 * Shows one member row in a raid loot request queue. The base class fills the common member
 * fields, then this class adds the contribution and a rank number.
 */
using UnityEngine;
public class UIAllianceRaidRequestQueueItem : UIAllianceMemberItemBase
{
	public UILabel valueContribution;
	public UILabel valueNum;
	public override bool SetContent(UIAllianceMemberBaseInfo itemInfo)
	{
		if (!base.SetContent(itemInfo))
			return false;
		UIRaidRequestMemberInfo info = itemInfo as UIRaidRequestMemberInfo;
		if(info!=null)
		{
			valueContribution.text = info.contribution.ToString();
		}
		return true;
	}

	public void SetNum(int index)
	{
		if(valueNum != null)
		{
			valueNum.text = index.ToString();
		}
	}
}
