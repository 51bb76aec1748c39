/*
 * Shows combat report stats for both sides: names, summary values and hero panels, with replay,
 * share and revenge actions routed to the stats provider. OnOpen stores the provider and fills
 * everything in SetContent. SetContent also shows either the normal or the replay button group,
 * depending on isPvpHistory. Replay hands off to the provider and leaves the dialog open until the
 * next screen switch begins; revenge closes it right away.
 */
using UnityEngine;

public class GameDialogCombatStats : MonoBehaviour, IGameDialog
{
    public UIButton buttonClose;
    public UIButton buttonOkay;
    public UIButton normalBtnReply;
    public UIButton buttonReplay;
    public UIButton buttonShare;
    public UIButton buttonRevenge;

    public Transform normalRoot;
    public Transform replayRoot;

    public UICombatReportStatsHeroPanel playerArmy;
    public UICombatReportStatsHeroPanel opponentArmy;

    public UILabel playerValue;
    public UILabel opponentValue;
    public UILabel playerName;
    public UILabel opponentName;

    private ICombatReportStatsInfoProvider m_infoProvider;

    private void Awake()
    {
        UIScreenBlur.Init(gameObject);

        if (buttonOkay != null)
        {
            EventDelegate.Add(buttonOkay.onClick, OnBtnOkeyClick);
        }
        if (buttonClose != null)
        {
            EventDelegate.Add(buttonClose.onClick, OnBtnOkeyClick); ;
        }
        // Both close buttons, and both replay buttons, share a handler, so the two button groups
        // behave the same.
        if (normalBtnReply != null)
        {
            EventDelegate.Add(normalBtnReply.onClick, OnBtnReplayClick);
        }
        if (buttonReplay != null)
        {
            EventDelegate.Add(buttonReplay.onClick, OnBtnReplayClick);
        }
        if (buttonShare != null)
        {
            EventDelegate.Add(buttonShare.onClick, OnBtnShareClick);
        }
        if (buttonRevenge != null)
        {
            EventDelegate.Add(buttonRevenge.onClick, OnBtnRevengeClick);
        }
    }

    private void OnDisable()
    {
        if (!GameUI.IsVisible)
        {
            return;
        }

        // The provider is dropped only when the UI is visible; otherwise it is kept.
        m_infoProvider = null;
    }

    private void OnBtnOkeyClick()
    {
        GameUI.CloseDialog("CombatReportStats");
    }

    private void OnBtnReplayClick()
    {
        if (m_infoProvider != null)
        {
            m_infoProvider.HandleReplay();
        }

        // The dialog stays up during replay; this subscription closes it when the next screen
        // switch begins.
        GameUI.OnScreenSwitchBegin += HandelScreenSwitch;
    }

    private void HandelScreenSwitch(string from, string to)
    {
        // The handler removes itself first, so each subscription closes the dialog once.
        GameUI.OnScreenSwitchBegin -= HandelScreenSwitch;
        GameUI.CloseDialog("CombatReportStats");
    }

    private void OnBtnShareClick()
    {
        if (m_infoProvider != null)
        {
            m_infoProvider.HandleShare();
        }
    }

    private void OnBtnRevengeClick()
    {
        if (m_infoProvider != null)
        {
            m_infoProvider.HandleRevenge();
        }

        GameUI.CloseDialog("CombatReportStats");
    }

    private void SetContent()
    {
        if (m_infoProvider == null)
        {
            return;
        }

        UICombatReportStats stats = m_infoProvider.GetReportStats();
        if (stats == null)
        {
            // A null stats object leaves every label as it was.
            return;
        }

        if (buttonRevenge != null)
        {
            buttonRevenge.isEnabled = m_infoProvider.revengeable;
        }

        if (playerName != null)
        {
            playerName.text = stats.playerName;
        }
        if (opponentName != null)
        {
            opponentName.text = stats.opponentName;
        }

        if (playerValue != null)
        {
            playerValue.text = UIUtility.NumFormat(stats.playerSummary);
        }

        if (opponentValue != null)
        {
            opponentValue.text = UIUtility.NumFormat(stats.opponentSummary);
        }

        if (playerArmy != null)
        {
            // Each hero panel also receives its side's summary value.
            playerArmy.CreateHeros(stats.playerHeroes, stats.playerSummary);
        }

        if (opponentArmy != null)
        {
            opponentArmy.CreateHeros(stats.opponentHeros, stats.opponentSummary);
        }

        if (normalRoot != null)
        {
            // Exactly one of the two roots ends up active, chosen by isPvpHistory.
            NGUITools.SetActive(normalRoot.gameObject, !m_infoProvider.isPvpHistory);
        }
        if (replayRoot != null)
        {
            NGUITools.SetActive(replayRoot.gameObject, m_infoProvider.isPvpHistory);
        }
    }

    public virtual bool OnOpen(object passby)
    {
        ICombatReportStatsInfoProvider infoProvider = passby as ICombatReportStatsInfoProvider;
        if (infoProvider == null)
        {
            Debug.LogError("Passby of screen \"CombatReportStats\" should be ICombatReportStatsInfoProvider");
            // A wrong passby returns true, unlike the success path.
            return true;
        }

        m_infoProvider = infoProvider;
        SetContent();

        return false;
    }

    public virtual bool OnClose()
    {
        return false;
    }
}
