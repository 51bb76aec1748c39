/*
 * Feeds the crusader map screen and handles its back, rules, redeem and reset actions. After
 * construction it waits for the switch to the CrusaderMap screen and then takes the manager's
 * current state. If no state exists yet, it listens once for the next manager update instead.
 * Either path ends by raising OnTocUpdate. Reset asks for confirmation and proceeds only on a day
 * after the current run started.
 */
using System;
using UnityEngine;
using net.velmevel.proto;

public class CrusaderMapSnapshot : IBattleTocMapInfoProvider
{
    private Crusader m_crusader;

    public event Action OnTocUpdate = delegate { };

    public CrusaderMapSnapshot()
    {
        GameUI.OnScreenSwitchEnd -= HandleScreenSwitch;
        GameUI.OnScreenSwitchEnd += HandleScreenSwitch;
    } 

    private void HandleScreenSwitch(string prev, string cur)
    {
        if (cur != "CrusaderMap")
        {
            return;
        }

        // Unsubscribes on the first switch to the map, so later switches do not reload the state.
        GameUI.OnScreenSwitchEnd -= HandleScreenSwitch;

        m_crusader = CrusaderMgr.Instance.State;
        if (m_crusader != null)
        {
            OnTocUpdate();
        }
        else
        {
            CrusaderMgr.Instance.onCrusaderUpdate -= OnListenTocUpdate;
            CrusaderMgr.Instance.onCrusaderUpdate += OnListenTocUpdate;
        }
    }

    private void OnListenTocUpdate(bool timeOut, long time) 
    {
        // Detaches itself first, so only one update is consumed per subscription.
        CrusaderMgr.Instance.onCrusaderUpdate -= OnListenTocUpdate;
        m_crusader = CrusaderMgr.Instance.State;
        OnTocUpdate();
    }

    #region IBattleTocMapInfoProvider

    public bool Back()
    {
        ClientContext.Instance.SwitchOutParam(GameUI.HOME, false);

        return true;
    }

    public bool Rule()
    {
        UIRuleInfo uiRuleInfo = new UIRuleInfo();
        uiRuleInfo.title = "Tips Title";
        uiRuleInfo.content = "Tips Content";
        GameUI.OpenDialogResult ogr = GameUI.OpenDialog(GameUI.RULE, uiRuleInfo, "Battle");

        return true;
    }

    private bool IsCreateNewCrusader()
    {
        if (m_crusader != null)
        {
            // The start time is converted to user local time and compared by calendar date only: a
            // run started at 23:00 counts as new just after midnight, but not at 23:30.
            DateTime time = OUtility.MsToUserLocalTime(m_crusader.startTime);
            DateTime now = OUtility.UserNow;

            // True when the current date is later than the start date.
            if (now.Date > time.Date)
            {
                return true;
            }
        }

        return false;
    }

    public bool Reset()
    {
        int cost = 0;
        if (IsCreateNewCrusader())
        {
            // The cost shown in the prompt text is 1 on a later day and 0 otherwise.
            cost = 1;
        }

        GameUI.OpenDialogResult ogr = GameUI.Prompt(
            string.Format(UIUtility.GetLocal("MUD_TIP_CRUSADER_RESTART_BODY_1"), cost),
            UIUtility.GetLocal("MUD_TIP_CRUSADER_RESTART_TITLE"),
            OnConfirm,
            UIUtility.GetLocal("MUD_TIP_CRUSADER_RESTART_YES"),
            UIUtility.GetLocal("MUD_TIP_CRUSADER_RESTART_NO"));

        return true;
    }

    private void OnConfirm(int val)
    {
        switch (val)
        {
            // Results 0 and 2 just close the prompt; result 1 is the confirmation.
            case 0:
            case 2:
                GameUI.ClosePrompt();
                break;
            case 1:
                if (IsCreateNewCrusader())
                {
                    PlayerPrefs.DeleteKey("tocSetCamVisual" + MiscUtility.UDID);
                    PlayerPrefs.Save();

                    // Subscribing before ReHandleToc means the next state update refreshes this
                    // screen through OnTocUpdate.
                    CrusaderMgr.Instance.onCrusaderUpdate += OnListenTocUpdate;
                    CrusaderVisualMgr.Instance.ReHandleToc(true);

                    GameUI.ClosePrompt();
                }
                else
                {
                    // On the same day the restart is refused with a warning, and the prompt stays
                    // open.
                    GameUI.Message(UIUtility.GetLocal("MUD_TIP_CRUSADER_RESTART_BODY_2"), GameUI.MessageType.Warning);
                }

                break;
        }
    }

    public bool Redeem()
    {
        StoreMgr.Instance.OpenStore(StoreMgr.TAB_EXCHANGE, ResourceType.ResTocCurrency.ToString());
        return true;
    }

    public string tierName
    {
        get
        {
            if (m_crusader == null)
            {
                return string.Empty;
            }

            // Empty until a state has been loaded.
            return string.Format(UIUtility.GetLocal("MUD_CRUSADER_TIER_LABEL"), m_crusader.tier);
        }
    }

    #endregion
}
