/*
 * Shows the result screen for a normal combat from an ICombatReportNormalInfo passed through
 * PassbyObject. SetContent keeps the report, plays the victory or defeat sound when animation is
 * on, and activates the victory or defeat panel to match the result, with the player info panel
 * shown only for campaign combats. Holding the mask speeds time up to REPORT_TIME_SCALE until
 * release, and the screen moves to the Hidden layer while a HeroSummoned dialog is open. OnEnable
 * schedules the building-unlock notice after the victory panel's delay; OnDisable clears the
 * report and hides both panels.
 */
using UnityEngine;

public class GameScreenCombatReport : MonoBehaviour, IGameScreen
{
	private const float REPORT_TIME_SCALE = 2.0f;

	public UICombatReportDefeat defeatRoot;
	public UICombatReportVictory victoryRoot;
	public UIButton btnStats;
    public Animator animatorResult;
    public Transform mask;

	private ICombatReportNormalInfo m_report;
    /// <summary>
    /// Layer captured in Awake and restored when the HeroSummoned dialog closes.
    /// </summary>
    private int m_layer;
    private float m_lastTimeScale;
    public UIPlayerInfoPanel playerInfo;

	private void Awake()
	{
		UIScreenBlur.Init(this.gameObject);

		if (btnStats != null)
		{
			EventDelegate.Add(btnStats.onClick, OnBtnStatsClick);
		}

        // These static GameUI events are removed in OnDestroy rather than OnDisable, so the layer
        // swap still happens while the screen is disabled.
        GameUI.OnDialogClosed += OnHeroSummonClosed;
        GameUI.OnDialogOpened += OnHeroSummonOpened;

        m_layer = gameObject.layer;
        if (mask != null)
        {
            UIEventTrigger trigger = NGUITools.AddMissingComponent<UIEventTrigger>(mask.gameObject);
            EventDelegate.Add(trigger.onPress, OnScreenPress);
            EventDelegate.Add(trigger.onRelease, OnScreenRelease);
        }
	}

    private void OnScreenPress()
    {
        // Stores GameCore.BaseTimescale rather than the current Time.timeScale, so release returns
        // to the base rate.
        m_lastTimeScale = GameCore.BaseTimescale;
        Time.timeScale = REPORT_TIME_SCALE;
    }

    private void OnScreenRelease()
    {
        Time.timeScale = m_lastTimeScale;
    }


    private void OnHeroSummonClosed(string dialogName, string context)
    {
        if (dialogName == "HeroSummoned")
        {
            NGUITools.SetLayer(gameObject, m_layer);
        }
    }

    private void OnHeroSummonOpened(string dialogName, string context)
    {
        if (dialogName == "HeroSummoned")
        {
            NGUITools.SetLayer(gameObject, LayerMask.NameToLayer("Hidden"));
        }
    }

	private void OnDestroy()
	{
		GameUI.OnDialogClosed -= OnHeroSummonClosed;
		GameUI.OnDialogOpened -= OnHeroSummonOpened;
	}

	public void OnBtnStatsClick()
	{
		GameUI.OpenDialog("CombatReportStats", CombatMgr.Instance, "screen_combatreport_btn_stats");
	}
	
	private void OnDisable()
	{
		if (!GameUI.IsVisible)
		{
			return;
		}

		m_report = null;

		if (victoryRoot != null)
		{
			NGUITools.SetActive(victoryRoot.gameObject, false);
		}

		if (defeatRoot != null)
		{
			NGUITools.SetActive(defeatRoot.gameObject, false);
		}
	}

	private void OnEnable()
	{
		if (victoryRoot != null)
		{
			// The victory panel's delay is used whatever the result; NotifyBuildingUnlock does
			// nothing if no report is set when it fires.
			Invoke("NotifyBuildingUnlock", victoryRoot.playerLevelUpDelay);
		}
	}

	private void NotifyBuildingUnlock()
	{
		if (m_report != null)
		{
			m_report.NotifyBuildingUnlock();
		}
	}

	private void SetContent(ICombatReportNormalInfo report)
	{
		if (report == null)
		{
			return;
		}

		m_report = report;

        if (animatorResult != null)
        {
            animatorResult.enabled = report.PlayAnimation;
        }

		if (playerInfo != null)
		{
			UIPlayerInfo info = report.GetLastPlayerInfo();
			playerInfo.SetInfo(info);
		}

		UICombatResult result = report.Result();
		bool victory = (result == UICombatResult.Victory);

		// Play some sound
		if (report.PlayAnimation)
		{
			string soundID = victory ? "combat_victory" : "combat_defeat";
			SoundMgr.PlayUISound(soundID);
		}

		if (playerInfo != null)
		{
			NGUITools.SetActive(playerInfo.gameObject, report.GetCombatType() == UICombatType.Campaign);
		}

        if (victoryRoot != null)
		{
			if (victory)
			{
				victoryRoot.SetContent(report);
			}

			NGUITools.SetActive(victoryRoot.gameObject, victory);

			// Runs for a defeat too, while the victory root is inactive; it needs both the exp
			// tweener and its background.
			if (victoryRoot.expTweener != null && victoryRoot.expBg != null)
			{
				UIUtility.PlayTweener(victoryRoot.gameObject, false);

				victoryRoot.expTweener.transform.localPosition = victoryRoot.expBg.transform.localPosition;
			}
		}

		if (defeatRoot != null)
		{
			if (!victory)
			{
				defeatRoot.SetContent(report);
			}

			NGUITools.SetActive(defeatRoot.gameObject, !victory);
		}
	}

    private void PlayExpAnimation(bool levelUp)
    {
        // Play some sound
        SoundMgr.PlayUISound("combat_report_item_lands");

        if (playerInfo != null)
        {
            playerInfo.PlayExpAniamtion(GameUI.Common.PlayerInfoProvider.PlayerInfo, levelUp);
        }
    }

	private void OnButtonConfirmClick()
	{
		m_report.TurnForward();
	}

	private void OnButtonRetryClick()
	{
        m_report.Retry();
    }

	//IGameScreen implementation
	public object PassbyObject
	{
		set
		{
			// Any other value is logged and ignored, leaving the previous report in place.
			ICombatReportNormalInfo bossInfo = value as ICombatReportNormalInfo;
			if (bossInfo == null)
			{
                Debug.LogError("Passby of screen \"CombatReport\" should be ICombatReportNormalInfo");
				return;
			}

			SetContent(bossInfo);
		}
	}
	public void OnVisibleWithoutTransition() { }
	public bool BeginTransitionIn() { return false; }
	public bool BeginTransitionOut() { return false; }
}
