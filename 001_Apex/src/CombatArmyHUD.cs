/*
 * Builds one NGUI overlay for a combat commander from a player or enemy prefab placed under
 * HUDRoot.go, and routes floating damage, buff and deploy text, an HP bar and a buff icon grid
 * into it. Create pins the text block and HP bar to the commander's soldier_bone, or to the
 * commander itself, through UIFollowTarget, and subscribes to the AbilityManager presentation
 * events; Dispose destroys the object and removes those subscriptions. HP bar visibility combines
 * a hide deadline on the combat clock, pushed forward by ModifyHP, with a flag cleared while an
 * ability presentation runs. The owner must call Update for the deadline to expire.
 */
using System;
using UnityEngine;

public class CombatArmyHUD : IDisposable
{
	/// <summary>
	/// Update only expires the HP bar deadline while this shared flag is true.
	/// </summary>
	public static bool HPBarAutoHide
	{
		get
		{
			return CombatArmyHUD.hpBarAutoHide;
		}
		set
		{
		}
	}

	/// <summary>
	/// If HUDRoot.go or the prefab is missing, every reference stays null and the public methods do
	/// nothing: AddBuff returns early, ShowText returns early and ModifyHP returns false.
	/// </summary>
	public CombatArmyHUD(Transform commander, bool isPlayer)
	{
		this.Create(commander, isPlayer);
	}

	public void Dispose()
	{
		this.DestroyHUD();
	}

	/// <summary>
	/// The grid is re-sorted only when CreateBuffHUD returned an object.
	/// </summary>
	public void AddBuff(UICombatBuffInfo buff)
	{
		if (null == this.buffGrid)
		{
			return;
		}
		UICombatBuffHUD uicombatBuffHUD = UICombatBuffHUD.CreateBuffHUD(buff, this.buffGrid.gameObject);
		if (uicombatBuffHUD != null)
		{
			this.RepositionBuffs();
		}
	}

	public void RemoveBuff(int buffId)
	{
		if (null == this.buffGrid)
		{
			return;
		}
		// The icon is found by child name; for example, buffId 12 looks for "buff_12". No matching
		// child means nothing changes.
		Transform transform = this.buffGrid.transform.FindChild("buff_" + buffId);
		if (transform != null)
		{
			// The child is detached from the grid before Destroy, because Object.Destroy is
			// deferred to the end of the frame and Reposition below would otherwise still lay it
			// out.
			this.buffGrid.RemoveChild(transform);
			UnityEngine.Object.Destroy(transform.gameObject);
			this.RepositionBuffs();
		}
	}

	private void RepositionBuffs()
	{
		if (this.buffGrid != null)
		{
			UICombatBuffHUD.FilterAndSortHUD(this.buffGrid.transform);
			this.buffGrid.enabled = true;
			this.buffGrid.Reposition();
		}
	}

	/// <summary>
	/// The prefabs are loaded lazily and cached in static fields shared by every instance; a failed
	/// load leaves the cache null, so the next HUD retries it.
	/// </summary>
	private void Create(Transform commander, bool isPlayer)
	{
		if (HUDRoot.go == null)
		{
			return;
		}
		GameObject gameObject = null;
		if (isPlayer)
		{
			if (CombatArmyHUD.playerPrefab == null)
			{
				CombatArmyHUD.playerPrefab = (Resources.Load("HUD/combatArmyHUDHomeServer", typeof(GameObject)) as GameObject);
			}
			gameObject = CombatArmyHUD.playerPrefab;
		}
		else
		{
			if (CombatArmyHUD.enemyPrefab == null)
			{
				CombatArmyHUD.enemyPrefab = (Resources.Load("HUD/combatArmyHUDEnemy", typeof(GameObject)) as GameObject);
			}
			gameObject = CombatArmyHUD.enemyPrefab;
		}
		if (gameObject == null)
		{
			return;
		}
		this.hudObject = NGUITools.AddChild(HUDRoot.go, gameObject);
		Transform target = OUtility.FindChild(commander, "soldier_bone");
		if (target == null)
		{
			target = commander;
		}
		// The game camera, taken from the target's layer, projects the world position, and the UI
		// camera, taken from the HUD's layer, maps it into the overlay.
		Camera gameCamera = NGUITools.FindCameraForLayer(target.gameObject.layer);
		Camera uiCamera = NGUITools.FindCameraForLayer(this.hudObject.layer);
		Transform textTransform = this.hudObject.transform.Find("text");
		if (textTransform != null)
		{
			UIFollowTarget textFollow = textTransform.gameObject.AddComponent<UIFollowTarget>();
			textFollow.target = target;
			textFollow.gameCamera = gameCamera;
			textFollow.uiCamera = uiCamera;
		}
		// Slots are matched by exact child name, and if names repeat, the last match wins. Each
		// slot's prefab font size is stored as a baseline so that ShowText scaling never compounds
		// across calls.
		OHUDText[] hudTexts = this.hudObject.GetComponentsInChildren<OHUDText>();
		foreach (OHUDText hudText in hudTexts)
		{
			if (hudText.name == "damage_num_text")
			{
				this.defaultDamageText = hudText;
				this.defaultDamageFontSize = hudText.fontSize;
			}
			if (hudText.name == "damage_critical_text")
			{
				this.critDamageText = hudText;
				this.critDamageFontSize = hudText.fontSize;
			}
			if (hudText.name == "damage_flank_text")
			{
				this.flankDamageText = hudText;
				this.flankDamageFontSize = hudText.fontSize;
			}
			if (hudText.name == "damage_text")
			{
				this.activeDamageText = hudText;
				this.activeDamageFontSize = hudText.fontSize;
			}
			if (hudText.name == "persist_damage_text")
			{
				this.buffText = hudText;
				this.buffFontSize = hudText.fontSize;
			}
			if (hudText.name == "persist_damage_buff_text")
			{
				this.negativeBuffText = hudText;
				this.negativeBuffFontSize = hudText.fontSize;
			}
			if (hudText.name == "append_text")
			{
				this.deployText = hudText;
				this.deployFontSize = hudText.fontSize;
			}
		}
		// hpBarFollow is set in the same block as hpBar, so a non-null hpBar implies a follow
		// component for UpdateHPBarVisibility.
		Transform hpBarTransform = this.hudObject.transform.Find("hp_bar");
		if (hpBarTransform != null)
		{
			UIFollowTarget hpBarFollowTarget = hpBarTransform.gameObject.AddComponent<UIFollowTarget>();
			hpBarFollowTarget.target = target;
			hpBarFollowTarget.gameCamera = gameCamera;
			hpBarFollowTarget.uiCamera = uiCamera;
			this.hpBarFollow = hpBarFollowTarget;
			this.hpBar = hpBarTransform.GetComponent<UIHPBar>();
		}
		Transform buffFrame = this.hudObject.transform.Find("buff_frame_01");
		if (buffFrame != null)
		{
			this.buffGrid = buffFrame.GetComponent<UIGrid>();
		}
		// These handlers are removed in DestroyHUD.
		AbilityManager.Instance.OnPresentationStart += this.OnAbilityPresentationStart;
		AbilityManager.Instance.OnPresentationEnd += this.OnAbilityPresentationEnd;
		// Forced so that the bar's active state is set from the computed value, which is hidden
		// since no deadline exists yet, whatever state the prefab was saved in.
		this.UpdateHPBarVisibility(true);
	}

	/// <summary>
	/// A second call is a no-op because hudObject is already null. The unsubscribe is guarded by
	/// InstanceValid so teardown does not go through Instance when the manager is gone.
	/// </summary>
	private void DestroyHUD()
	{
		if (this.hudObject == null)
		{
			return;
		}
		UnityEngine.Object.Destroy(this.hudObject);
		this.hudObject = null;
		this.hpBar = null;
		this.buffGrid = null;
		this.activeDamageText = null;
		this.defaultDamageText = null;
		this.critDamageText = null;
		this.flankDamageText = null;
		this.buffText = null;
		this.negativeBuffText = null;
		this.deployText = null;
		if (AbilityManager.InstanceValid)
		{
			AbilityManager.Instance.OnPresentationStart -= this.OnAbilityPresentationStart;
			AbilityManager.Instance.OnPresentationEnd -= this.OnAbilityPresentationEnd;
		}
	}

	/// <summary>
	/// Deadlines use the combat timebase rather than Unity's frame clock.
	/// </summary>
	private float CurrentTime
	{
		get
		{
			return CombatTimebase.Instance.TotalTime;
		}
	}

	/// <summary>
	/// A deadline of 0 means no hide is pending. For example, ModifyHP at combat time 12 with a
	/// 5-second duration sets the deadline to 17, and the first Update at or after 17 resets it to
	/// 0 and hides the bar.
	/// </summary>
	public void Update()
	{
		if (this.hpBarHideTime == 0f)
		{
			return;
		}
		if (!CombatArmyHUD.hpBarAutoHide)
		{
			return;
		}
		if (this.hpBarHideTime <= this.CurrentTime)
		{
			this.hpBarHideTime = 0f;
			this.UpdateHPBarVisibility(false);
		}
	}

	/// <summary>
	/// Each Add method picks one text slot together with its baseline font size.
	/// </summary>
	public void AddActiveDamageNumber(string text, Color color, float fontScale = 1f, float duration = 1f)
	{
		this.ShowText(this.activeDamageText, text, color, this.activeDamageFontSize, fontScale, duration);
	}

	public void AddDefaultDamageNumber(string text, Color color, float fontScale = 1f, float duration = 1f)
	{
		this.ShowText(this.defaultDamageText, text, color, this.defaultDamageFontSize, fontScale, duration);
	}

	public void AddCritDamageNumber(string text, Color color, float fontScale = 1f, float duration = 1f)
	{
		this.ShowText(this.critDamageText, text, color, this.critDamageFontSize, fontScale, duration);
	}

	public void AddFlankDamageNumber(string text, Color color, float fontScale = 1f, float duration = 1f)
	{
		this.ShowText(this.flankDamageText, text, color, this.flankDamageFontSize, fontScale, duration);
	}

	public void AddBuffText(string text, Color color, bool isNegative, float fontScale = 1f, float duration = 1f)
	{
		if (!isNegative)
		{
			this.ShowText(this.buffText, text, color, this.buffFontSize, fontScale, duration);
		}
		else
		{
			this.ShowText(this.negativeBuffText, text, color, this.negativeBuffFontSize, fontScale, duration);
		}
	}

	public void AddDeployText(string text, Color color, float fontScale = 1f, float duration = 1f)
	{
		this.ShowText(this.deployText, text, color, this.deployFontSize, fontScale, duration);
	}

	/// <summary>
	/// The size is rescaled from the baseline on every call; for example, base 24 with scale 1.5
	/// gives 36. A slot that the prefab lacks is silently skipped.
	/// </summary>
	private void ShowText(OHUDText hudText, string text, Color color, int baseFontSize, float fontScale, float duration)
	{
		if (hudText == null)
		{
			return;
		}
		hudText.fontSize = Mathf.RoundToInt((float)baseFontSize * fontScale);
		hudText.Enqueue(text, color, duration);
	}

	/// <summary>
	/// Inputs are clamped first; for example, (-5, 0, -1) becomes (0, 1, 0). The show timer
	/// restarts, and true is returned, only when SetHP returns true.
	/// </summary>
	public bool ModifyHP(int current, int max, int extend)
	{
		if (current < 0)
		{
			current = 0;
		}
		if (max <= 0)
		{
			max = 1;
		}
		if (extend < 0)
		{
			extend = 0;
		}
		if (this.hpBar != null && this.hpBar.SetHP(current, max, extend, true))
		{
			this.ShowHPBar();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Repeated calls with the same value change nothing; the hide deadline is left untouched.
	/// </summary>
	private void SetPresentationVisible(bool visible)
	{
		if (this.presentationVisible == visible)
		{
			return;
		}
		this.presentationVisible = visible;
		this.UpdateHPBarVisibility(false);
	}

	private void ShowHPBar()
	{
		// A value of -1 means the config has not been read yet, so the setting is read once,
		// defaults to 5 seconds and is shared by every HUD.
		if (CombatArmyHUD.hpBarShowDuration == -1f)
		{
			CombatArmyHUD.hpBarShowDuration = GameCore.Configuration.GetFloat("HP_BAR_SHOW_DURATION", 5f);
		}
		this.hpBarHideTime = this.CurrentTime + CombatArmyHUD.hpBarShowDuration;
		this.UpdateHPBarVisibility(false);
	}

	private void OnAbilityPresentationStart()
	{
		this.SetPresentationVisible(false);
	}

	private void OnAbilityPresentationEnd()
	{
		this.SetPresentationVisible(true);
	}

	/// <summary>
	/// The bar shows only when no presentation is running and a deadline is pending. hpBarVisible
	/// is recorded even when no bar exists.
	/// </summary>
	private void UpdateHPBarVisibility(bool force = false)
	{
		bool visible = this.presentationVisible && this.hpBarHideTime > 0f;
		if (this.hpBarVisible == visible && !force)
		{
			return;
		}
		this.hpBarVisible = visible;
		if (this.hpBar == null)
		{
			return;
		}
		NGUITools.SetActive(this.hpBar.gameObject, visible);
		if (visible)
		{
			// The bar is snapped to the target on reappearing so it is not drawn at a stale
			// position.
			this.hpBarFollow.ForceUpdatePos(true);
		}
	}

	private static GameObject playerPrefab;

	private static GameObject enemyPrefab;

	private static bool hpBarAutoHide;

	private GameObject hudObject;

	private UIHPBar hpBar;

	/// <summary>
	/// The combat time at which the bar hides; 0 means none is pending.
	/// </summary>
	private float hpBarHideTime;

	private UIFollowTarget hpBarFollow;

	/// <summary>
	/// False between the presentation start and end events.
	/// </summary>
	private bool presentationVisible = true;

	/// <summary>
	/// The last applied visibility, compared against to skip redundant SetActive calls.
	/// </summary>
	private bool hpBarVisible = true;

	private OHUDText activeDamageText;

	private OHUDText defaultDamageText;

	private OHUDText critDamageText;

	private OHUDText flankDamageText;

	private OHUDText buffText;

	private OHUDText negativeBuffText;

	private OHUDText deployText;

	/// <summary>
	/// Baseline sizes read from the prefab in Create.
	/// </summary>
	private int activeDamageFontSize;

	private int defaultDamageFontSize;

	private int critDamageFontSize;

	private int flankDamageFontSize;

	private int buffFontSize;

	private int negativeBuffFontSize;

	private int deployFontSize;

	private UIGrid buffGrid;

	/// <summary>
	/// -1 marks the config value as not yet read.
	/// </summary>
	private static float hpBarShowDuration = -1f;
}
