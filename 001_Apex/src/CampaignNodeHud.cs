/*
 * Manages the campaign HUD widget over a node. The widget is created and shown when the region
 * finishes bobbing, refreshed on each node refresh, and destroyed when the node sinks or this
 * component is disabled. It shows the star count for a finished node. Otherwise it shows the icon
 * of the first entry in the node's first-clear loot, or an empty HUD.
 */
using System.Collections.Generic;
using UnityEngine;
using net.velmevel.proto;

public class CampaignNodeHud : CampaignNodeComponent
{
    public Transform extra_hud_anchor;

    private Transform m_hudAnchor;

    private UICampaignHUD m_hud;
    
    protected override void OnAwake()
    {
        node_owner.onRegionBobFinish += OnRegionBobFinish;
        node_owner.onSinkStart += DestroyHud;
        node_owner.onRefresh += UpdateHUD;
    }

    void OnDisable()
    {
        DestroyHud();
    }

    /// <summary>
    /// 后续生成处理
    /// </summary>
    private void CreateHud()
    {
        // When extra_hud_anchor is set, it replaces the node top as the follow target.
        m_hudAnchor = node_owner.top;

        if (null != extra_hud_anchor)
        {
            m_hudAnchor = extra_hud_anchor;
        }

        if(null == m_hud)
        {
            m_hud = UICampaignHUD.Create(m_hudAnchor);
        }
        else
        {
            m_hud.ResetFollowTarget(m_hudAnchor);
        }

        if (null != m_hud)
        {
            // Starts hidden; OnRegionBobFinish, the caller, shows it right afterwards.
            m_hud.Hide();

            RefreshContext();
        }
    }

    private void RefreshContext()
    {
        if(null == m_hud)
        {
            return;
        }

		// Stars show once finished, or the first-clear reward icon before that.
		switch(node_owner.Info.difficulty) {
			// The switch has only a default case, so every difficulty takes this branch.
			default:
				if(node_owner.IsFinished) {
					UICampaignHUDInfo storyStars = new UICampaignHUDInfo();

					storyStars.hudType = UICampaignHUDType.Region_Stars;
					// Star count comes from the stored record's score for this node, converted by
					// PlayerMgr.CalcScoreStar.
					storyStars.intValue = PlayerMgr.CalcScoreStar(CampaignMgr.Instance.GetRecord(node_owner.Info.uniqueName).score);

					m_hud.SetContext(storyStars);
					
				} else {
					string reward_icon_path = null;
					ResCampaignInfo campaignInfo = node_owner.Info;
					string firstDropName = campaignInfo.firstConqueringLoot;
					if (!string.IsNullOrEmpty(firstDropName))
					{
						List<ResEndNode> firstDropList = new List<ResEndNode>();
						LootMgr.Instance.GetPossibleLootItems(firstDropName, firstDropList);
						if (firstDropList != null && firstDropList.Count > 0)
						{
							// An icon is taken only when the first loot entry is not a
							// ResLootInfo.
							if (!(firstDropList[0] is ResLootInfo))
							{
								GameThingInfo first_item = SnapshotUtility.GameThingGen(firstDropList[0].count, firstDropList[0].name);
								if (first_item != null)
								{
									UIGameThingInfo first_info = new UIGameThingInfo();
									SnapshotUtility.GtToCombatReward(first_item, first_info);
									reward_icon_path = first_info.icon;
								}
							}
						}
					}
					UICampaignHUDInfo first_clear_reward = new UICampaignHUDInfo();
					// If no icon was found, the HUD type is set to Empty instead of showing a
					// reward with no picture.
					if(string.IsNullOrEmpty(reward_icon_path)){
						first_clear_reward.hudType = UICampaignHUDType.Empty;
					}else{
						first_clear_reward.strValue = reward_icon_path;
						first_clear_reward.hudType = UICampaignHUDType.Region_Reward;
					}
					m_hud.SetContext(first_clear_reward);
				}
				break;
		}
    }

    public void UpdateHUD()
    {
        if (null != m_hud)
        {
            // Re-targets to the anchor chosen in CreateHud; does nothing before the HUD exists.
            m_hud.ResetFollowTarget(m_hudAnchor);

            RefreshContext();
        }
    }

    void OnRegionBobFinish()
    {
        if (null == m_hud)
        {
            CreateHud();
        }

        if (null != m_hud)
        {
            m_hud.Show();
        }
    }

    void DestroyHud()
    {
        if (null != m_hud)
        {
            // Destroyed at once and the reference cleared, so the next bob finish builds a new
            // HUD.
            DestroyImmediate(m_hud.gameObject);
            m_hud = null;
        }
    }
}
