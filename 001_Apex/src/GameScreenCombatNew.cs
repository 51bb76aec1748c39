/*
 * Drives the in-battle HUD for both live combat and replays from an ICombatInfoProvider handed in
 * through PassbyObject. Setting PassbyObject stores the provider and shows or hides the replay,
 * commander bar, auto-battle, energy and rol panels to match it. OnEnable subscribes to the
 * provider's ready, finish, energy and rol-progress events only if a provider is already set, so
 * the passby has to arrive before the screen is enabled. OnDisable unsubscribes and drops the
 * provider. Update polls the provider each frame for the auto-camera button and the auto-battle
 * colours. Button handlers forward to the provider, its replayInfoProvider, GameCore pause/resume
 * or a dialog, most after ButtonMgr approves the press.
 */
using UnityEngine;
using net.velmevel.proto;

public class GameScreenCombatNew : MonoBehaviour, IGameScreen, IGameScreenPreloadable
{
	public UICombatCommanderBar commanderBarPlayer;

	public UIEnergyGrid energyGrid;
	public Transform energyRoot;

	public UIButton buttonPause;
	public UIButton buttonAutoCamera;
	public UIButton buttonAutoBattle;

	public UIWidget autoIcon;
	public UIWidget autoLabel;
	/// <summary>
	/// autoIcon and autoLabel take autoWorkColor while AutoBattleMode is on and notWorkColor while
	/// it is off.
	/// </summary>
	public Color autoWorkColor;
	public Color notWorkColor;

	/// <summary>
	/// Set only by PassbyObject and cleared in OnDisable; most handlers return early or skip their
	/// work while it is null.
	/// </summary>
	private ICombatInfoProvider m_armyInfoProvoider;

	
	public Transform replayRoot;
	
	public Transform attackerIcon;
	public Transform attackerTran;
	public UILabel attackerName;
	
	public Transform defenderTran;
	public Transform defenderIcon;
	public UILabel defenderName;
	
	public float reportDelay = 3.0f;
	public Transform replayPauseRoot;
	public UIButton btnLeave;
	public UIButton btnShare;
	public UIButton btnResume;
	public UIButton btnRevenge;
	public UIButton btnReplay;
	public UIGrid replayBtnsRoot;
	
	/// <summary>
	/// Each assigned button is wired to its handler once; a button left unassigned is skipped, so
	/// its handler is never called from a click.
	/// </summary>
	private void Start()
	{
		if (buttonPause != null)
		{
			EventDelegate.Add(buttonPause.onClick, HandleOnButtonPauseClick);
		}
		
		if (buttonAutoCamera != null)
		{
			EventDelegate.Add(buttonAutoCamera.onClick, HandleOnButtonAutoCameraClick);
		}

		if (buttonAutoBattle != null)
		{
			EventDelegate.Add(buttonAutoBattle.onClick, HandleOnButtonAutoBattleClick);
		}
		
		if (btnLeave != null)
		{
			EventDelegate.Add(btnLeave.onClick, HandleBtnLeaveClick);
		}
		
		if (btnResume != null)
		{
			EventDelegate.Add(btnResume.onClick, HandleBtnResumeClick);
		}
		
		if (btnShare != null)
		{
			EventDelegate.Add(btnShare.onClick, HandleBtnShareClick);
		}
		
		if (btnRevenge != null)
		{
			EventDelegate.Add(btnRevenge.onClick, HandleBtnRevengeClick);	
		}
		
		if (btnReplay != null)
		{
			EventDelegate.Add(btnReplay.onClick, HandleBtnReplayClick);	
		}
	}

	/// <summary>
	/// Polls rather than waits for an event: the auto-camera button is shown only while
	/// AutoCameraSuspended is true, and m_autoCameraButtonState stops SetActive being called again
	/// while nothing has changed.
	/// </summary>
	private void Update()
	{
		if (m_armyInfoProvoider == null)
		{
			return;
		}

		if (buttonAutoCamera != null)
		{
			bool shouldBeShown = m_armyInfoProvoider.AutoCameraSuspended;
			// Right after OnEnable the state is Unknown, which matches neither branch's guard, so
			// the first frame always applies one visibility or the other.
			if (shouldBeShown && m_autoCameraButtonState != ButtonState.Shown)
			{
				NGUITools.SetActive(buttonAutoCamera.gameObject, true);
				m_autoCameraButtonState = ButtonState.Shown;
			}
			else if (!shouldBeShown && m_autoCameraButtonState != ButtonState.Hidden)
			{
				NGUITools.SetActive(buttonAutoCamera.gameObject, false);
				m_autoCameraButtonState = ButtonState.Hidden;
			}
		}

		UpdateAutoBattleIndicator();
	}

	/// <summary>
	/// Resetting to Unknown makes the next Update re-apply the auto-camera visibility; until then
	/// the button stays hidden.
	/// </summary>
	private void OnEnable()
	{
		m_autoCameraButtonState = ButtonState.Unknown;

		if (buttonAutoCamera != null)
		{
			buttonAutoCamera.enabled = true;
			NGUITools.SetActive(buttonAutoCamera.gameObject, false);
		}

		AttachToProvider();
	}

	/// <summary>
	/// Each handler is removed before it is added, so enabling the screen again with the same
	/// provider does not subscribe anything twice.
	/// </summary>
	private void AttachToProvider()
	{
		if (m_armyInfoProvoider != null)
		{
			commanderBarPlayer.infoProvider = m_armyInfoProvoider;

			m_armyInfoProvoider.onCombatReady -= HandleOnBattleReady;
			m_armyInfoProvoider.onCombatFinish -= HandleOnBattleFinish;
			m_armyInfoProvoider.onEnergyChanged -= HandleOnEnergyChanged;
			m_armyInfoProvoider.onRolProgressUpdate -= HandleOnRolProgressUpdate;

			m_armyInfoProvoider.onCombatReady += HandleOnBattleReady;
			m_armyInfoProvoider.onCombatFinish += HandleOnBattleFinish;
			m_armyInfoProvoider.onEnergyChanged += HandleOnEnergyChanged;
			m_armyInfoProvoider.onRolProgressUpdate += HandleOnRolProgressUpdate;
		}
	}

	private void OnDisable()
	{
		// When GameUI reports itself not visible, teardown is skipped and the provider and its
		// subscriptions stay in place.
		if (!GameUI.IsVisible)
		{
			return;
		}

		commanderBarPlayer.infoProvider = null;

		if (m_armyInfoProvoider != null)
		{
			m_armyInfoProvoider.onCombatReady -= HandleOnBattleReady;
			m_armyInfoProvoider.onCombatFinish -= HandleOnBattleFinish;
			m_armyInfoProvoider.onEnergyChanged -= HandleOnEnergyChanged;
            m_armyInfoProvoider.onRolProgressUpdate -= HandleOnRolProgressUpdate;
			// With the provider cleared, the screen needs a new PassbyObject before the next
			// enable to react to combat events again.
			m_armyInfoProvoider = null;
		}
		// Cancels a pending Invoke of DisplayBattleReport so it cannot run after the screen is
		// disabled.
		if (IsInvoking("DisplayBattleReport"))
		{
			CancelInvoke("DisplayBattleReport");
		}
	}

	public UIProgressBar rolProgress;
	public UILabel rolLeftTime;
	/// <summary>
	/// The progress bar starts at zero and the remaining-time label stays hidden until
	/// HandleOnRolProgressUpdate reports a positive time.
	/// </summary>
	private void InitRolInfo()
	{
		if (rolProgress != null)
		{
			rolProgress.value = 0;
		}
		
		if (rolLeftTime != null)
		{
			rolLeftTime.text = string.Empty;
			NGUITools.SetActive(rolLeftTime.gameObject, false);
		}
	}

	/// <summary>
	/// Sets up the replay pause panel: Resume shown, Revenge and Replay hidden, Share following
	/// info.showShare. It returns before touching any button when there is no provider, the combat
	/// is not a replay, there is no replayInfoProvider, or the mode is RM_Invalid with no info.
	/// </summary>
	private void InitReplayInfo()
	{
		if (null == m_armyInfoProvoider || false == m_armyInfoProvoider.isReplay)
		{
			return;
		}
		
		ICombatReplayInfoProvider replayInfoProvider = m_armyInfoProvoider.replayInfoProvider;
		if (null == replayInfoProvider)
		{
			return;
		}
		
		UICombatReplayInfo info = replayInfoProvider.GetCombatReplayInfo();
		// Only RM_Invalid together with null info stops here; RM_Invalid with info fills in both
		// sides, and any other mode hides both side panels.
		if (replayInfoProvider.replayMode == ReplayMode.RM_Invalid && info == null)
		{
			return;
		}
		
		if (btnResume != null)
		{
			NGUITools.SetActive(btnResume.gameObject, true);
		}
		
		if (btnRevenge != null)
		{
			NGUITools.SetActive(btnRevenge.gameObject, false);
		}
		
		if (btnShare != null)
		{
			NGUITools.SetActive(btnShare.gameObject, info != null && info.showShare);
		}
		
		if (btnReplay != null)
		{
			NGUITools.SetActive(btnReplay.gameObject, false);
		}
		
		if (replayInfoProvider.replayMode == ReplayMode.RM_Invalid)
	    {
			if (info != null)
			{
				if (attackerName != null)
				{
					attackerName.text = info.attackerName;
				}
				
				if (attackerIcon != null)
				{
					UIUtility.SetImage(attackerIcon, info.attackerIcon);	
				}
				
				if (defenderName != null)
				{
					defenderName.text = info.defenderName;
				}
				
				if (defenderIcon != null)
				{
					UIUtility.SetImage(defenderIcon, info.defenderIcon);	
				}
				
				if (attackerTran != null)
				{
					NGUITools.SetActive(attackerTran.gameObject, true);
				}
				
				if (defenderTran != null)
				{
					NGUITools.SetActive(defenderTran.gameObject, true);	
				}
			}
		}
		else
		{
			if (attackerTran != null)
			{
				NGUITools.SetActive(attackerTran.gameObject, false);
			}
			
			if (defenderTran != null)
			{
				NGUITools.SetActive(defenderTran.gameObject, false);
			}
		}
		
		if (replayBtnsRoot != null)
		{
			replayBtnsRoot.enabled = true;	
		}
	}
	
	/// <summary>
	/// The pause panel is hidden even when there is no replayInfoProvider to leave through.
	/// </summary>
	private void HandleBtnLeaveClick()
	{
		ShowReplayInfoView(false);
		
		if (m_armyInfoProvoider != null && m_armyInfoProvoider.replayInfoProvider != null)
		{
			m_armyInfoProvoider.replayInfoProvider.Leave();
		}
	}
	
	private void HandleBtnReplayClick()
	{
		if (m_armyInfoProvoider != null && m_armyInfoProvoider.replayInfoProvider != null)
		{
			m_armyInfoProvoider.replayInfoProvider.Replay();
		}
	}
	
	/// <summary>
	/// Acts only for replays; a live battle's pause goes through the CombatPause dialog instead.
	/// </summary>
	private void ShowReplayInfoView(bool show)
	{
		if (m_armyInfoProvoider.isReplay && replayPauseRoot != null)
		{
			NGUITools.SetActive(replayPauseRoot.gameObject, show);
		}
	}
	
	private void HandleBtnShareClick()
	{
		if (m_armyInfoProvoider != null && m_armyInfoProvoider.replayInfoProvider != null)
		{
			m_armyInfoProvoider.replayInfoProvider.Share();
		}
	}
	
	/// <summary>
	/// Resumes the game that HandleOnButtonPauseClick paused for a replay.
	/// </summary>
	private void HandleBtnResumeClick()
	{
		ShowReplayInfoView(false);
		GameCore.Resume();
	}
	
	private void HandleBtnRevengeClick()
	{
		if (m_armyInfoProvoider != null && m_armyInfoProvoider.replayInfoProvider != null)
		{
			m_armyInfoProvoider.replayInfoProvider.Revenge();
		}
	}

	/// <summary>
	/// Set by HandleOnBattleFinish and reset by PassbyObject; once set, a replay pause shows the
	/// panel without pausing GameCore.
	/// </summary>
	private bool m_battleFinish = false;
	/// <summary>
	/// Also called by HandleOnBattleFinish for replays, so the end-of-replay panel passes the same
	/// ButtonMgr check and does not appear if the CombatPause press is refused. The grid is enabled
	/// and repositioned before that check.
	/// </summary>
	private void HandleOnButtonPauseClick()
	{
		if (m_armyInfoProvoider == null)
		{
			return;
		}

		if (replayBtnsRoot != null)
		{
			replayBtnsRoot.enabled = true;
			replayBtnsRoot.Reposition();
		}
		
		if (!ButtonMgr.Instance.NotifyButtonActivate("CombatPause"))
		{
			return;
		}
		
		if (m_armyInfoProvoider.isReplay)
		{
			if (false == m_battleFinish)
			{
				GameCore.Pause();
			}

			ShowReplayInfoView(true);
		}
		else
		{
			// A live battle opens the CombatPause dialog with the provider as its passby;
			// GameCore.Pause is not called here.
			GameUI.OpenDialog("CombatPause", m_armyInfoProvoider, "screen_combat_btn_pause");
		}
	}

	
	/// <summary>
	/// Unknown differs from both real states, which forces the first Update after OnEnable to apply
	/// visibility.
	/// </summary>
	private enum ButtonState
	{
		Unknown = 0,
		Shown,
		Hidden
	}
	
	private ButtonState m_autoCameraButtonState;
	
	/// <summary>
	/// Hands the camera back to automatic control; Update hides this button once
	/// AutoCameraSuspended turns false.
	/// </summary>
	private void HandleOnButtonAutoCameraClick()
	{
		if (m_armyInfoProvoider == null)
		{
			return;
		}

		if (!ButtonMgr.Instance.NotifyButtonActivate("CombatCamera"))
		{
			return;
		}

		m_armyInfoProvoider.ResumeAutoCamera();
	}

	/// <summary>
	/// Flips AutoBattleMode; the indicator colours follow on the next Update.
	/// </summary>
	private void HandleOnButtonAutoBattleClick()
	{
		if (m_armyInfoProvoider == null)
		{
			return;
		}

		if (!ButtonMgr.Instance.NotifyButtonActivate("CombatAuto"))
		{
			return;
		}

		m_armyInfoProvoider.AutoBattleMode = !m_armyInfoProvoider.AutoBattleMode;
	}

	/// <summary>
	/// Reads the starting energy, passing true as GetEnergy's first argument, and sets the grid
	/// directly, without the sounds or commander-bar call that HandleOnEnergyChanged makes.
	/// </summary>
	private void HandleOnBattleReady()
	{
		float current;
		float total;
		m_armyInfoProvoider.GetEnergy(true, out current, out total);
		UpdateEnergyDirectly(current, total);
		UpdateAutoBattleIndicator();

		// Play some sound
		SoundMgr.PlayUISound("combat_begin");
	}

	/// <summary>
	/// For a replay, swaps Resume for Replay, shows Revenge only when the replay info allows it,
	/// then opens the pause panel through the pause handler. m_battleFinish is set before that call
	/// so the handler does not pause GameCore.
	/// </summary>
	private void HandleOnBattleFinish()
	{
		// Play some sound
		SoundMgr.PlayUISound("combat_end");

		m_battleFinish = true;

		if (m_armyInfoProvoider.isReplay)
		{
			if (btnResume != null)
			{
				NGUITools.SetActive(btnResume.gameObject, false);
			}
			
			if (btnReplay != null)
			{
				NGUITools.SetActive(btnReplay.gameObject, true);
			}
			
			// A missing replayInfoProvider gives no info, as in the button handlers.
			UICombatReplayInfo info = m_armyInfoProvoider.replayInfoProvider != null ? m_armyInfoProvoider.replayInfoProvider.GetCombatReplayInfo() : null;
			if (btnRevenge != null)
			{
				NGUITools.SetActive(btnRevenge.gameObject, info != null && info.showRevenge);
			}
			
			HandleOnButtonPauseClick();
		}
	}
	
	/// <summary>
	/// The label shows only while timeRemain is positive; zero or less hides it and leaves just the
	/// progress bar.
	/// </summary>
	private void HandleOnRolProgressUpdate(float progress, float timeRemain)
	{
		if (rolProgress != null)
		{
			rolProgress.value = progress;
		}
		
		if (rolLeftTime != null)
		{
			if (timeRemain > 0)
			{
				NGUITools.SetActive(rolLeftTime.gameObject, true);
				rolLeftTime.text = OUtility.DayTimeToString(timeRemain);
			}
			else
			{
				NGUITools.SetActive(rolLeftTime.gameObject, false);
			}
		}
	}
	
	

	/// <summary>
	/// Energy in UI units from the last change, compared with the next one to tell whether a whole
	/// unit was gained.
	/// </summary>
	private int m_energyCurrent = 0;
	/// <summary>
	/// Sound plays only when the UI-unit count rises, not on every raw change or on a drop.
	/// Example: raw 29 to 31 is 2 to 3 units and plays energy_generated, or energy_full if total is
	/// 30 (3 units); raw 31 to 39 stays at 3 units and is silent.
	/// </summary>
	private void HandleOnEnergyChanged(float current, float total)
	{
		int uiEnergy = ToUIEnergy(current);
		int uiEnergyTotal = ToUIEnergy(total);

		if (uiEnergy > m_energyCurrent)
		{
			string soundID = (uiEnergy == uiEnergyTotal) ? "energy_full" : "energy_generated";
			SoundMgr.PlayUISound(soundID);
		}

		commanderBarPlayer.OnEnergyChanged(current);
		UpdateEnergyDirectly(current, total);
		m_energyCurrent = uiEnergy;
	}

	/// <summary>
	/// Used both at battle start and on each change; does nothing without an energy grid.
	/// </summary>
	private void UpdateEnergyDirectly(float current, float total)
	{
		if (energyGrid == null)
		{
			return;
		}

		energyGrid.Total = total;
		energyGrid.Current = current;
	}

	private void UpdateAutoBattleIndicator()
	{
		if (m_armyInfoProvoider == null)
		{
			return;
		}

		bool auto = m_armyInfoProvoider.AutoBattleMode;

		if (autoIcon != null)
		{
			autoIcon.color = auto ? autoWorkColor : notWorkColor;
		}

		if (autoLabel != null)
		{
			autoLabel.color = auto ? autoWorkColor : notWorkColor;
		}
	}

	/// <summary>
	/// Divides by ten and floors: 0 to 9.99 gives 0, 25 gives 2, and -5 gives -1 because FloorToInt
	/// rounds down rather than toward zero.
	/// </summary>
	public static int ToUIEnergy(float energy)
	{
		return Mathf.FloorToInt(energy / 10f);
	}

	//IGameScreen implementation
	public object PassbyObject
	{
		// A value that is not an ICombatInfoProvider sets the provider to null, logs an error and
		// configures nothing else. Replays show replayRoot and hide the commander bar, energy and
		// auto-battle controls; auto-battle is shown only when CanAutoBattleMode is also true.
		set
		{
            m_armyInfoProvoider = value as ICombatInfoProvider;
			if (m_armyInfoProvoider == null)
			{
                Debug.LogError("Passby of screen \"Combat\" should implement ICombatInfoProvider");
				return;
			}

			// Hides any pause panel left from a previous replay and clears m_battleFinish, so the
			// next replay pause pauses the game again.
			ShowReplayInfoView(false);
			m_battleFinish = false;
			
			if (replayRoot != null)
			{
				NGUITools.SetActive(replayRoot.gameObject, m_armyInfoProvoider.isReplay);
				// InitReplayInfo runs only when replayRoot is assigned.
				InitReplayInfo();
			}

			if (commanderBarPlayer != null)
			{
				commanderBarPlayer.IsReplay = m_armyInfoProvoider.isReplay;
				NGUITools.SetActive(commanderBarPlayer.gameObject, !m_armyInfoProvoider.isReplay);
			}
				
			if (buttonAutoBattle != null)
			{
				NGUITools.SetActive(buttonAutoBattle.gameObject, m_armyInfoProvoider.CanAutoBattleMode && !m_armyInfoProvoider.isReplay);
			}

            if (energyRoot != null)
			{
                NGUITools.SetActive(energyRoot.gameObject, !m_armyInfoProvoider.isReplay);
			}
			
			// The rol panel follows isRolMode and is reset to empty each time a provider is set.
			if (rolRoot != null)
			{
				NGUITools.SetActive(rolRoot.gameObject, m_armyInfoProvoider.isRolMode);
				InitRolInfo();
			}
		}
	}

	public Transform rolRoot;
	
	public void OnVisibleWithoutTransition() { }
	public bool BeginTransitionIn() { return false; }
	public bool BeginTransitionOut() { return false; }

	//IGameScreenPreloadable implementation
	public void IGSP_Preload(object passbyObj)
	{
		// A passby that is not an ICombatInfoProvider reaches Preload as null.
		ICombatInfoProvider provider = passbyObj as ICombatInfoProvider;
		commanderBarPlayer.Preload(provider);
	}
}
