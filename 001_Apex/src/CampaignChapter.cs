/*
 * Holds a chapter's map nodes in sorted order and chains them so that showing and refreshing play
 * as cascades. Each node's awake and refresh-finished events trigger the next node's Bob and
 * Refresh, so callers only start the first node. Every node reports onBobEnd back here, and once
 * all of them have ended, every node is told that the region bob is finished.
 */
using System;
using UnityEngine;
public class CampaignChapter
{
    private CampaignNode[] allNodes = new CampaignNode[0];

	private bool playActionFlag = false;
	public CampaignChapter (int c, CampaignNode[] allNodes)
	{
		this.allNodes = allNodes;
		Array.Sort (this.allNodes);

        foreach (CampaignNode node in this.allNodes)
        {
            node.Init ();
            node.onBobEnd += HandleOnBobEnd;
        }

		// The loop starts at 1 so each node is linked to its successor; the last node has none.
		for (int i = 1; i < this.allNodes.Length; ++i) 
		{
			CampaignNode node = this.allNodes [i - 1];

			node.onBobAwake += this.allNodes [i].Bob;
			node.onRefreshFinish += this.allNodes [i].Refresh;
		}
	}

    int playedCount = 0;

	bool vis = false;
	public void TirggerVisualCheck (bool vis, float delay = 0)
	{
		this.vis = vis;
        if (this.vis)
        {
            if (allNodes.Length < 1)
            {
                return;
            }

            playActionFlag = true;
            playedCount = 0;

            CampaignNode.BobData data = new CampaignNode.BobData ();
            data.delay = delay;
			CampaignNode node = allNodes [0];
			if(node != null)
				node.Bob (data);
        }
        else
        {
            playActionFlag = false;

            foreach (CampaignNode node in allNodes)
            {
                node.Sink ();
            }
        }

        foreach (CampaignNode node in allNodes)
        {
            node.Active (node.CanDoCampaign);
        }
	}
	
    public void TriggerRefresh()
    {
        foreach (CampaignNode node in allNodes)
        {
            node.Active (node.CanDoCampaign);
        }

        if (allNodes.Length < 1)
        {
            return;
        }
		CampaignNode last = allNodes [0];
		if (last != null)
			last.Refresh ();
    }

    void HandleOnBobEnd ()
    {
        if (!playActionFlag)
        {
            return;
        }

        // playActionFlag drops ends that arrive after the chapter is hidden. With 4 nodes, the 4th
        // end calls RegionBobFinish on all of them.
        ++playedCount;
        if (playedCount < allNodes.Length)
        {
            return;
        }

        foreach (CampaignNode node in allNodes)
        {
            node.RegionBobFinish (0);
        }
    }
}
