/*
 * Shows the PVP combat result from an ICombatReportPVPInfo passed through PassbyObject. SetContent
 * plays the result sound when animation is on and fills and activates the victory or defeat panel.
 * When the report has a player level-up, it builds a UIPlayerLevelUpInfo and schedules the
 * PlayerLevelUp dialog after playerLevelUpDelay seconds. OnDisable clears the report and cancels a
 * pending popup unless GameUI reports itself not visible.
 */
using UnityEngine;

public class GameScreenCombatReportPVP : MonoBehaviour, IGameScreen
{
	public UICombatReportPvpPanel defeatRoot;
	public UICombatReportPvpPanel victoryRoot;
	
	private ICombatReportPVPInfo m_report;
	public UIButton btnStats;
	
	/// <summary>
	/// Built by SetContent and read when the delayed popup fires; disabling the screen does not
	/// clear it.
	/// </summary>
	private UIPlayerLevelUpInfo m_playerLevelUp;
	public float playerLevelUpDelay = 4.5f;
	
	private void Awake()
	{
		UIScreenBlur.Init(this.gameObject);
		if (btnStats != null)
		{
			EventDelegate.Add(btnStats.onClick, OnBtnStatsClick);
		}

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

		CancelPopupPlayerLevelUp();
	}

	private void SetContent(ICombatReportPVPInfo report)
	{
		if (report == null)
		{
			return;
		}

		m_report = report;

		UICombatResult result = report.Result();

		// Play some sound
		if (report.PlayAnimation)
		{
			string soundID = (result == UICombatResult.Victory) ? "combat_victory" : "combat_defeat";
			SoundMgr.PlayUISound(soundID);
		}

		if (victoryRoot != null)
		{
			if (result == UICombatResult.Victory)
			{
				NGUITools.SetActive(victoryRoot.gameObject, true);

				victoryRoot.SetContent(report);
			}
			else
			{
				NGUITools.SetActive(victoryRoot.gameObject, false);
			}
		}

		if (defeatRoot != null)
		{
			if (result != UICombatResult.Victory)
			{
				NGUITools.SetActive(defeatRoot.gameObject, true);

				defeatRoot.SetContent(report);
			}
			else
			{
				NGUITools.SetActive(defeatRoot.gameObject, false);
			}
		}
		
		int levelFrom = 0;
		int levelTo = 0;
		// levelFrom and levelTo stay 0 unless the report fills them. maxHeroLevel is set to the
		// new player level, and rewards are attached only when static info exists for levelTo.
		if (report.HasPlayerLevelUp(ref levelFrom, ref levelTo))
		{
			Player player = PlayerMgr.Instance.GetLocalPlayer();
			UIPlayerLevelUpInfo info = new UIPlayerLevelUpInfo();

			info.levelFrom = levelFrom;
			info.levelTo = levelTo;
			info.maxHeroLevel = levelTo;
			info.icon = player.portrait;
			info.name = player.name;

			PlayerMgr.LevelStaticInfo levelInfo = PlayerMgr.Instance.GetLevelStaticInfo(levelTo);
			if (levelInfo != null)
			{
				info.rewards = SnapshotUtility.GetLevelUpRewards(levelTo);
			}

			m_playerLevelUp = info;

			// Cancelling first keeps a single popup pending if SetContent runs twice.
			CancelPopupPlayerLevelUp();
			Invoke("PopupPlayerLevelUp", playerLevelUpDelay);
		}
	}
	
	private void CancelPopupPlayerLevelUp()
	{
		if (IsInvoking("PopupPlayerLevelUp"))
		{
			CancelInvoke("PopupPlayerLevelUp");
		}
	}
	
	private void PopupPlayerLevelUp()
	{
		GameUI.OpenDialog("PlayerLevelUp", m_playerLevelUp, "screen_combatreportpvp_level_up");
	}

	private void OnButtonConfirmClick()
	{
		if (m_report != null)
		{
			m_report.TurnForward();
		}
	}
	
	//IGameScreen implementation
	public object PassbyObject
	{
		set
		{
			// Any other value is logged and ignored.
			ICombatReportPVPInfo bossInfo = value as ICombatReportPVPInfo;
			if (bossInfo == null)
			{
                Debug.LogError("Passby of screen \"CombatReportPVP\" should be UICombatReportPVP");
				return;
			}

			SetContent(bossInfo);
		}
	}
	public void OnVisibleWithoutTransition() { }
	public bool BeginTransitionIn() { return false; }
	public bool BeginTransitionOut() { return false; }
}
