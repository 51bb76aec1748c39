/*
 * Shows the outcome of a run with victory or defeat titles, rewards, progress bars, remaining
 * tries and chest icons, from an ICombatReportRolInfo given through PassbyObject. SetContent fills
 * everything and keeps the report in m_report, which the Next, Retry and Quit buttons later call
 * into. When the screen becomes visible, TipNewTier waits, raises the rune-unlock notice if there
 * is one, then the new-tier notice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameScreenRolCombatReport : UIReportLootBaseView, IGameScreen
{
	
	public UIButton btnStats;
	public UIButton buttonQuit;
	public UIButton buttonNext;
	public UIButton buttonRetry;

	public UIProgressBar progressbar;
	public UIProgressBar maxProgressbar;

	public UILabel titleVictory;
	public UILabel titleDefeat;

	public UISprite[] chestIcons;
	public UILabel triesValue;

	/// <summary>
	/// Set by SetContent. The button handlers and TipNewTier act on this report.
	/// </summary>
	ICombatReportRolInfo m_report;


	protected override void Awake ()
	{
		base.Awake ();

		if (btnStats != null) {
			EventDelegate.Add (btnStats.onClick, OnBtnStatsClick);
		}
		if (buttonQuit != null) {
			EventDelegate.Add (buttonQuit.onClick, HandleOnButtonConfirmClick);
		}
		if (buttonNext != null) {
			EventDelegate.Add (buttonNext.onClick, HandleOnButtonNextClick);
		}
		if (buttonRetry != null) {
			EventDelegate.Add (buttonRetry.onClick, HandleOnButtonRetryClick);
		}
	}

	public void OnBtnStatsClick()
	{
		GameUI.OpenDialog ("CombatReportStats", CombatMgr.Instance, "screen_combatreport_btn_stats");
	}

	void HandleOnButtonConfirmClick() {
		m_report.TurnForward ();
	}

	void HandleOnButtonNextClick() {
		m_report.NextTier ();
	}

	void HandleOnButtonRetryClick() {
		m_report.Retry ();
	}
	
	#region implement UIReportLootBaseView


	protected void SetContent(ICombatReportRolInfo report) {
		if (report == null)
			return;

		m_report = report;

		var items = report.GetRewards ();
		CreateRewards (items, rewardItemRoot, false, true);

		if (noRewards != null)
			NGUITools.SetActive (noRewards, items == null || items.Count == 0);

		if (progressbar != null)
			progressbar.value = report.progress;
		if (maxProgressbar != null)
			maxProgressbar.value = report.maxProgress;

		if (triesValue != null)
			triesValue.text = string.Format(UIUtility.GetLocal("CAMPAIGN/TRY_TIMES_COLON"), report.triesLeft, report.triesCapacity);


		bool vic = report.Result () == UICombatResult.Victory;

		if (vic) {
			titleVictory.text = string.Format (I2.Loc.ScriptLocalization.Get ("REALMS/RESULT_VICTORY"), report.tier);
		} else {
			// Stage 0 on defeat selects the total-defeat text. Any other stage is formatted into
			// the defeat text.
			if (report.stage == 0)
				titleDefeat.text = I2.Loc.ScriptLocalization.Get ("REALMS/RESULT_TOTALDEFEAT");
			else
				titleDefeat.text = string.Format (I2.Loc.ScriptLocalization.Get ("REALMS/RESULT_DEFEAT"), report.stage);
		}

		if (chestIcons != null) {
			var availableIcon = report.availableIcon;
			var clearedIcon = report.clearedIcon;
			// Icons up to and including stage - 1 show as cleared. For example, stage 2 with three
			// icons gives 0 and 1 cleared and 2 available. Stage 0 gives -1, so every icon stays
			// available.
			var index = report.stage - 1; 
			for (int i = 0; i < chestIcons.Length; i++) {
				if (i <= index) {
					chestIcons [i].spriteName = clearedIcon;
				} else {
					chestIcons [i].spriteName = availableIcon;
				}
			}
		}
	
		// Victory shows only Next. Defeat shows Retry and Quit.
		if (buttonNext != null)
			NGUITools.SetActive (buttonNext.gameObject, vic);
		if (buttonRetry != null) {
			NGUITools.SetActive (buttonRetry.gameObject, !vic);
            // Retry stays visible but is disabled once triesLeft reaches 0 or less.
            buttonRetry.isEnabled = m_report.triesLeft > 0;
		}
		if (buttonQuit != null)
			NGUITools.SetActive (buttonQuit.gameObject, !vic);

		if (titleVictory != null) {
			NGUITools.SetActive(titleVictory.gameObject, vic);
		}
		if (titleDefeat != null) {
			NGUITools.SetActive(titleDefeat.gameObject, !vic);
		}

	}

	#endregion

	public object PassbyObject {
		set {
			var rolResult = value as ICombatReportRolInfo;
			if (rolResult == null) {
				Debug.LogError("Passby of screen \"RolCombatReport\" should be ICombatReportRolInfo");
				return;
			}

			SetContent(rolResult);
		}
	}
	
	public void OnVisibleWithoutTransition ()
	{
		StartCoroutine(TipNewTier(1));
	}

	/// <summary>
	/// Waits delay seconds, and a second delay only when NotifyUnlockRune returns true, before
	/// NotifyNewTier. This keeps the two notices apart.
	/// </summary>
	IEnumerator TipNewTier(float delay) {
		yield return new WaitForSeconds (delay);
		if (m_report != null && m_report.NotifyUnlockRune()) {
			UnityEngine.Debug.Log ("Rune System Unlock!");
			yield return new WaitForSeconds (delay);
		}
		
		if (m_report != null)
			m_report.NotifyNewTier();
	}
	
	public bool BeginTransitionIn ()
	{
		return false;
	}
	
	public bool BeginTransitionOut ()
	{
		return false;
	}

}
