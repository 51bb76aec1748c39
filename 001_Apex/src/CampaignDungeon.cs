/*
 * Tapping this campaign node opens the role setup context for the node's dungeon and then records
 * a tutorial condition.
 */
using UnityEngine;
using net.velmevel.proto;

public class CampaignDungeon : CampaignNode
{
    public override bool IgnoreDifficulty
    {
        get { return true; }
    }

    public override void OnTapCallback()
    {
        if (CanDoCampaign)
        {
			// The snapshot is looked up by the node's info name, and the pair after it tags the
			// tap for analytics.
			ClientContext.Instance.SwitchIn(ContextNodeType.RolSetup,
					"Snapshot", DungeonSetupSnapshot.GetInstance(Info.name),
					"BI", "tap_dungeon_node");
            TutorialMgr.Instance.AddEventCondition(TutorialEventCondition.In_RolSetup);
        }
    }
}
