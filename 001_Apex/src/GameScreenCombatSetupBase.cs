/*
 * Shows the pre-battle setup for a campaign. A provider handed in through PassbyObject supplies
 * the campaign name, enemy power, description, loot rewards and army heroes, and the heroes are
 * also drawn as a 3D group in a render texture. The back and enter buttons reach the provider only
 * after ButtonMgr accepts the button IDs that OnEnable registers. Selecting a hero stage in the 3D
 * view shows a tip for the hero at the same index in m_heroes, so m_heroes and the model list must
 * stay in the same order. Resource panel refreshes arrive through HandleResourceUpdate.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameScreenCombatSetupBase : UIReportLootBaseView, IGameResourceUpdate, IGameScreen  {
	private IBattleBaseSetupInfoProvider m_baseInfoProvider;

	public UILabel labelCampainName;
	public UITable titleTran;
	public UIButton btnBack;
	public UIButton btnEnterBattle;
	
	public UILabel labelEnemiesPower;
	public UILabel labelDescription;
	
	public UIGameResourcePanel resPanel;

	public Transform heroTipPosition;

	public UITexture previewTexture;

	private UI3DHeroGroup m_3dPreview;

	private IList<UIBattlePveHeroInfo> m_heroes;

	public int ARMY_HERO_MAX = 5;

	#region Monobehaviour
	protected override void Awake() {
		base.Awake();
		UIScreenBlur.Init(gameObject);
	}

	private void Start () {
		InitButtons();
	}

	private void Update () {
	}
	#endregion

	/// <summary>
	/// Reward details used by the base loot view come from the current provider; with no provider
	/// every lookup yields null.
	/// </summary>
	protected override UICombatRewardDetail GetItemDeail(string id) {
		if (m_baseInfoProvider != null) {
			return m_baseInfoProvider.GetRewardDetail(id);
		}
		return null;
	}

	protected virtual void InitButtons() {
		if(btnBack != null) {
			EventDelegate.Add( btnBack.onClick, OnButtonCloseClicked );
		}
		if(btnEnterBattle != null) {
			EventDelegate.Add( btnEnterBattle.onClick, OnBtnMenuClicked );
		}
	}

	private void OnEnable() {
		// These IDs must match the strings checked in OnButtonCloseClicked and OnBtnMenuClicked,
		// or the clicks are ignored.
		if (btnBack != null) {
			GameButton.ScriptSetup(btnBack.gameObject, "BattleSetupBack");
		}

		if (btnEnterBattle != null) {
			GameButton.ScriptSetup(btnEnterBattle.gameObject, "BattleSetupConfirm");
		}

		ForceUpdateScrollView ();
	}

	public void OnButtonCloseClicked() {
		// NotifyButtonActivate may refuse the click, and then the provider is not called.
		if(m_baseInfoProvider != null && ButtonMgr.Instance.NotifyButtonActivate("BattleSetupBack")) {
			m_baseInfoProvider.Back();
		}
	}
	
	public void OnBtnMenuClicked() {
		if(m_baseInfoProvider != null && ButtonMgr.Instance.NotifyButtonActivate("BattleSetupConfirm")) {
			m_baseInfoProvider.EnterEdit();
		}
	}

	protected virtual void SetResource(bool isInit = false) {
		if(resPanel != null) {
			resPanel.SetResource(isInit);
		}
	}

	protected virtual void InitInfoProvider(object value) {
		// A value of the wrong type leaves the provider null, so SetContent and the button
		// handlers do nothing until a valid provider arrives.
		m_baseInfoProvider = value as IBattleBaseSetupInfoProvider;
		if(m_baseInfoProvider == null) {
			Debug.LogError("Passby of screen \"BattleSetupBase\" should implement IBattleBaseSetupInfoProvider");
			return;
		}
	}

	protected virtual void RemoveInfoProvider() {
		if(m_baseInfoProvider != null) {
			m_baseInfoProvider = null;
		}
	}

	protected virtual void SetContent() {
		if(m_baseInfoProvider == null) {
			return;
		}

		UICampaignBaseInfo baseInfo = m_baseInfoProvider.GetCampaignInfo();
		if(baseInfo == null) {
			return;
		}

		// Kept for OnHeroGroupStageSelect, which indexes it by the stage index of the 3D preview.
		m_heroes = baseInfo.armyHeros;
		
		if(labelEnemiesPower != null) {
			labelEnemiesPower.text = UIUtility.NumFormat(baseInfo.enemiesPower);
		}
		
		if(labelDescription != null) {
			UIUtility.SetLocal(labelDescription, baseInfo.campaignDescription);
		}
	
		if(labelCampainName != null) {
			UIUtility.SetLocal(labelCampainName, baseInfo.campaignName);
		}
		
		if(titleTran != null) {
			titleTran.repositionNow = true;
		}
		
		CreateRewards(baseInfo.loots, rewardItemRoot, false, true);

		if(previewTexture != null) {
			// The preview component is added once and reused; later calls only replace its models.
			if(m_3dPreview == null) {
				m_3dPreview = base.gameObject.AddComponent<UI3DHeroGroup>();
				m_3dPreview.Init(previewTexture, OnHeroGroupStageSelect, false);
			}
		}
		
		if(m_3dPreview != null) {
			// Models are built from armyHeros in list order, matching m_heroes, so a stage index
			// maps back to the same hero.
			List<HeroGroupViewer.HeroInfo> heroesToPass = new List<HeroGroupViewer.HeroInfo>();
			
			foreach(UIBattlePveHeroInfo hero in baseInfo.armyHeros) {
				heroesToPass.Add(hero.ToGroupViewerInfo());
			}
			
			m_3dPreview.SetModel(heroesToPass);
		}
	}

	private void OnHeroGroupStageSelect(bool isSelected, HeroGroupViewerStage stage) {
		if(isSelected) {
			// The index is checked against m_heroes, so a stage with no matching hero (for example
			// index 5 with 5 heroes) shows no tip.
			if(m_heroes != null && stage != null && stage.Index >= 0 && stage.Index < m_heroes.Count) {
				Vector3 pos;
				if(heroTipPosition != null) {
					pos = heroTipPosition.localPosition;
				} else {
					pos = Vector3.zero;
				}
				GameUI.Common.ShowHeroTips(pos, m_heroes[stage.Index]);
			}
		} else {
			GameUI.Common.HideToolTips();
		}
	}

	private void AddRandomHeroes(List<string> heroes) {
		float value = Random.value;
		if (value < 0.33f)
		{
			heroes.Add ("RIG_HC002_L01");
			heroes.Add ("RIG_HC004_L01");
			heroes.Add ("RIG_HC005_L01");
			heroes.Add ("RIG_HC006_L01");
			heroes.Add ("RIG_HC007_L01");
			return;
		}
		if (value < 0.66f)
		{
			heroes.Add ("RIG_HC008_L01");
			heroes.Add ("RIG_HC009_L01");
			heroes.Add ("RIG_HC010_L01");
			heroes.Add ("RIG_HC011_L01");
			heroes.Add ("RIG_HC012_L01");
			return;
		}
		heroes.Add ("RIG_HC013_L01");
		heroes.Add ("RIG_INF_InfantryCommander");
		heroes.Add ("RIG_RNG_RangedCommander");
	}

	/// <summary>
	/// Later refreshes pass isInit false, unlike the first call from PassbyObject.
	/// </summary>
	public void HandleResourceUpdate() {
		SetResource(false);
	}
		
	public virtual object PassbyObject {
		set {
			// The old provider is dropped first, then the new one is read, the content is filled
			// and the resource panel is set up with isInit true. SetResource still runs when the
			// value is not a valid provider.
			RemoveInfoProvider();
			InitInfoProvider(value);
			SetContent();
			SetResource(true);
		}
	}

	public virtual void OnVisibleWithoutTransition() {
	}

	public virtual bool BeginTransitionIn() {
		return false;
	}
	
	public virtual bool BeginTransitionOut() {
		return false;
	}
}
