/*
 * Shows the campaign screens and keeps the campaign manager's chapter and region in step with the
 * requested war and difficulty. If the client is already in campaign mode, it sets up the region
 * and shows the screen at once. Otherwise it stores itself in the static findSnapshot and starts
 * the mode change. The static hooks then act on that stored node: the begin hook enters the region
 * view, and the finish hook shows the screen, may push a promotion and clears the reference.
 */
using System.Collections;
using net.velmevel.proto;
using UnityEngine;

public class ContextNodeCampaign : ContextNodeScreen
{
    private bool m_world = false;
    /// <summary>
    /// Kept from SwitchIn because the static load hooks call back later with no arguments.
    /// </summary>
    private IDictionary m_param = null;
    private ResCampaignInfo m_campaignInfo = null;

    /// <summary>
    /// Static, so only the most recent node waiting on a campaign load is remembered.
    /// </summary>
    private static ContextNodeCampaign findSnapshot = null;
    public static void OnCampaignLoadedFinish()
    {
        if (findSnapshot != null) findSnapshot.PreLoadStep();
        findSnapshot = null;
    }
    public static void OnCampaignLoadedBegin()
    {
        if (findSnapshot != null) findSnapshot.SwitchInLocalizeStep();
    }

    public static new ContextNodeCampaign Builder { get { return new ContextNodeCampaign(); } }
    public ContextNodeCampaign SetWorld(bool on) { m_world = on; return this; }

    public override void SwitchIn(IDictionary param)
    {
        // IgnoreOnce is consumed once: the flag is removed so the next reopen with the same table
        // runs fully.
        if (param.Contains("IsJoinData") && (bool)param["IsJoinData"])
        {
            return;
        }

        if (param.Contains(CommonParam.IgnoreOnce) && (bool)param[CommonParam.IgnoreOnce])
        {
            param.Remove(CommonParam.IgnoreOnce);
            return;
        }


        m_param = param;

        // A value of -1 means no region was requested; the casts need an int and a
        // CampaignDifficulty.
        var regionno = param.Contains("WarId") ? (int)param["WarId"] : -1;
        var difficulty = param.Contains("DifficultyId") ? (CampaignDifficulty)param["DifficultyId"] : CampaignDifficulty.CampaignDifficultyNormal;
        bool backToRoot = param.Contains(CommonParam.BackToRoot) && (bool)param[CommonParam.BackToRoot];
        bool refresh = param.Contains(CommonParam.Refresh) && (bool)param[CommonParam.Refresh];
        bool showSfx = param.Contains(CommonParam.ShowSfx) && (bool)param[CommonParam.ShowSfx];

        m_campaignInfo = param.Contains("CampaignInfo") ? (ResCampaignInfo)param["CampaignInfo"] : null;
        var campaignMgr = CampaignMgr.Instance;

        // Remember select chapter
        if (m_world) campaignMgr.SetupChapter(-1, campaignMgr.SelectedDifficulty);

        // Setup config
        if (m_campaignInfo != null)
        {
            // CampaignInfo takes priority over WarId, DifficultyId and Refresh; Refresh alone
            // reuses the manager's current region and difficulty.
            regionno = m_campaignInfo.chapter;
            difficulty = m_campaignInfo.difficulty;
            campaignMgr.SetupCampaign(m_campaignInfo);
        }
        else if (refresh)
        {
            regionno = campaignMgr.RegionNo;
            difficulty = campaignMgr.SelectedDifficulty;
        }

        // Do switch
        if (ClientControl.Instance.GameMode == GameMode.GAMEMODE_CAMPAIGN)
        {
            // Switch
            if (regionno != -1)
            {
                // Only a different region is set up and entered; asking for the current one skips
                // both calls.
                if (campaignMgr.RegionNo != regionno)
                {
                    bool success = campaignMgr.SetupChapter(regionno, difficulty);
                    campaignMgr.EnterRegion(regionno);
                }
            }

            base.SwitchIn(m_param);
        }
        else
        {
            findSnapshot = this;

            // Preload resource
            if (difficulty == CampaignDifficulty.CampaignDifficultyElite ||
                regionno != -1 && campaignMgr.RegionNo != regionno)
            {
                // Reached when difficulty is Elite, even with region -1, or when a different
                // region is given. Because && binds before ||, Normal with region -1 skips setup.
                bool success = campaignMgr.SetupChapter(regionno, difficulty);
            }
          
            // The screen is not shown here; PreLoadStep shows it once the finish hook fires.
            ClientControl.Instance.ChangeGameMode(GameMode.GAMEMODE_CAMPAIGN, showSfx);
        }

        // Also arms the hooks when campaign mode was already active.
        if (backToRoot) findSnapshot = this;
    }

    void SwitchInLocalizeStep()
    {
        // Missing IsThread defaults to true.
        bool back = m_param.Contains(CommonParam.IsThread) ? (bool)m_param[CommonParam.IsThread] : true;

        // Runs only in region view, and the IsThread flag is passed on to EnterRegion.
        if (CampaignMgr.Instance.IsRegionView)
            CampaignMgr.Instance.EnterRegion(CampaignMgr.Instance.RegionNo, back);
    }

    void PreLoadStep()
    {
        base.SwitchIn(m_param);

        // The promotion is pushed only when the character-challenge chapter is available, the
        // named switch returns false, and this node's screen is BattlePveSetup, as it is for the
        // Campaign and CampaignRegion entries.
        if (CampaignMgr.Instance.CanDoChapter(GameCore.ECampaignType.CHARACTER_CHALLENGE))
        {
            if (!TActionSwitchCtrl.Get("BATTLE_PVE_SELCOUNT_CHARCHALLENGE"))
            {
                if (m_screen == "BattlePveSetup") { PremiumShopMgr.Instance.PushPromotion(OPromotionType.ACTION, "BattlePveSetup"); }
            }
        }
    }
}
