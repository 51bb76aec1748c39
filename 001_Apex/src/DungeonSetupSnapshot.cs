/*
 * Supplies the dungeon setup screen with its data and actions for one dungeon id. One shared
 * instance is reused: GetInstance creates it once, hooks it to screen switches, and rebinds it to
 * the requested id on every call, so every member reads DungeonMgr state for the id set last. When
 * the matching screen finishes opening, or ReqUpdate is called, it queries the server and raises
 * OnRolDataUpdate when the list update arrives. EnterEdit either opens the edit-team screen or,
 * when tries are used up, offers a gem-paid reset that changes local state at once.
 */
using System;
using System.Collections.Generic;

using net.velmevel.proto;
using UnityEngine;


public partial class DungeonSetupSnapshot : IBattleBaseSetupInfoProvider, IRolSetupInfoProvider
{
	private static DungeonSetupSnapshot instance;
	private Player m_player;
	private string m_id;

	public event Action OnRolDataUpdate;
	/// <summary>
	/// Subscribed in the constructor, so OnRolDataUpdate is never null and is invoked without a
	/// null check.
	/// </summary>
	static Action emptyHandler = delegate {
	};

	public DungeonSetupSnapshot ()
	{
		OnRolDataUpdate += emptyHandler;
		m_player = PlayerMgr.Instance.GetLocalPlayer ();
	}

	public static DungeonSetupSnapshot GetInstance (string id)
	{
		if (instance == null) {
			instance = new DungeonSetupSnapshot ();
			// Subscribed only when the instance is created, so the screen handler is attached once
			// however often GetInstance runs.
			GameUI.OnScreenSwitchEnd += instance.HandleScreenSwitchEnd;
		}
		// Overwritten on each call, even for the existing instance, and every later lookup uses
		// this id.
		instance.m_id = id;
		return instance;
	}

	public bool IsTestGroup ()
	{
		return false;
	}

	private void HandleScreenSwitchEnd (string previousScreen, string currentScreen)
	{
		// Only a switch to the screen matching this key triggers a query; every other switch is
		// ignored.
		if (currentScreen != j.StringTable.Get(53835)) {
			return;
		}
		DungeonMessage.SendDungeonQueryReq (new string[] { m_id });
		// The handler removes itself on the next list update, so each subscription yields one
		// OnRolDataUpdate.
		DungeonMessage.onDungeonListUpdate += OnDungeonListUpdate;
	}

	private void OnDungeonListUpdate ()
	{
		DungeonMessage.onDungeonListUpdate -= OnDungeonListUpdate;
		OnRolDataUpdate ();
	}

	/// <summary>
	/// The guardians of the dungeon's current tier, from the encounters of its realm, and their
	/// summed power. A guardian without a hero definition is left out.
	/// </summary>
	private IList<UIBattlePveHeroInfo> GetGuardians (out int guardianPower)
	{
		guardianPower = 0;
		List<UIBattlePveHeroInfo> heros = new List<UIBattlePveHeroInfo> ();
		net.velmevel.proto.Dungeon dungeon = DungeonMgr.Instance [m_id];
		// A missing dungeon record falls back to tier 0, and a missing tier or encounter list
		// returns the empty list with power 0.
		ResDungeonTier dungeonTier = DungeonMgr.Instance.GetDungeonTier (m_id, dungeon == null ? 0 : dungeon.tier);
		IList<EncounterInfo> encounters = dungeonTier == null ? null : RealmMgr.Instance.GetUIEncounterInfo (dungeonTier.realmId);
		if (encounters == null) {
			return heros;
		}
		foreach (EncounterInfo encounter in encounters) {
			HeroDef def = HeroMgr.GetDef (encounter.UnitId);
			if (def == null) {
				continue;
			}
			UIBattlePveHeroInfo heroInfo = new UIBattlePveHeroInfo ();
			heroInfo.level = encounter.UnitLevel;
			heroInfo.colorRank = encounter.ColorRank;
			heroInfo.name = def.DisplayName;
			heroInfo.starRating = encounter.Stars;
			heroInfo.unitType = def.type;
			heroInfo.heroProfession = def.Profession;
			heroInfo.heroIcon = def.portrait;
			heroInfo.roleIcon = def.RoleIcon;
			heroInfo.heroModel = def.GetModel (encounter.Stars);
			heroInfo.torsoModel = def.torsoModel;
			heros.Add (heroInfo);
			// Power is summed from each kept encounter converted to a hero record; skipped
			// encounters add nothing.
			guardianPower += HeroMgr.EvaluateHeroPower (encounter.ToMemHero ());
		}
		return heros;
	}

	public UICampaignBaseInfo GetCampaignInfo ()
	{
		UIRolCampaignInfo uIRolCampaignInfo = new UIRolCampaignInfo ();
		int tier = 0;
		int stage = 0;
		net.velmevel.proto.Dungeon dungeon = DungeonMgr.Instance [m_id];
		if (dungeon != null) {
			tier = dungeon.tier;
			stage = dungeon.stage;
		}
		ResDungeonTier dungeonTier = DungeonMgr.Instance.GetDungeonTier (m_id, tier);
		float progress = 0f;
		// Server-reported realm progress wins when present; otherwise it is stage over stage
		// count, e.g. stage 3 of 12 gives 0.25. A zero stage count or no record leaves 0, and the
		// result is clamped to 0..1.
		if (dungeon != null && dungeon.realmProgressSpecified) {
			progress = dungeon.realmProgress;
		} else if (dungeon != null && dungeonTier != null && dungeonTier.stageCount > 0) {
			progress = (float)dungeon.stage / (float)dungeonTier.stageCount;
		}
		progress = Mathf.Clamp01 (progress);
		string availableIcon = string.Empty;
		ResDungeonDef dungeonDef = DungeonMgr.Instance.GetDungeonDef (m_id);
		if (dungeonDef != null) {
			availableIcon = dungeonDef.avialableIcon;
		}
		int guardianPower = 0;
		uIRolCampaignInfo.armyHeros = GetGuardians (out guardianPower);
		uIRolCampaignInfo.enemiesPower = guardianPower;
		uIRolCampaignInfo.loots = new List<UIGameThingInfo> ();
		// Each text is a prefix, the upper-cased id and a suffix, so every dungeon id gets its own
		// title, rule, name and description strings.
		uIRolCampaignInfo.ruleTitle = j.StringTable.Get(58944) + m_id.ToUpper () + j.StringTable.Get(58955);
		uIRolCampaignInfo.ruleContent = j.StringTable.Get(58944) + m_id.ToUpper () + j.StringTable.Get(58968);
		uIRolCampaignInfo.campaignName = j.StringTable.Get(58985) + m_id.ToUpper () + j.StringTable.Get(59000);
		uIRolCampaignInfo.tier = tier;
		uIRolCampaignInfo.campaignDescription = j.StringTable.Get(58985) + m_id.ToUpper () + j.StringTable.Get(59011);
		uIRolCampaignInfo.triesCapacity = GameCore.Configuration.GetInt (j.StringTable.Get(46747), 0);
		// With no dungeon record all tries count as left; otherwise it is capacity minus tries
		// used, e.g. a cap of 3 with 1 used gives 2.
		uIRolCampaignInfo.triesLeft = ((dungeon != null) ? (uIRolCampaignInfo.triesCapacity - dungeon.tryTime) : uIRolCampaignInfo.triesCapacity);
		uIRolCampaignInfo.rolProgress = progress;
		uIRolCampaignInfo.maxStage = stage;
		uIRolCampaignInfo.availableIcon = availableIcon;
		DateTime userNow = OUtility.UserNow;
		// ONE_DAY_SECOND minus the seconds elapsed today by UserNow, rounded up; e.g. at
		// 22:00:00.4 that is ONE_DAY_SECOND - 79201.
		uIRolCampaignInfo.resetTime = OUtility.ONE_DAY_SECOND - Mathf.CeilToInt ((float)userNow.TimeOfDay.TotalSeconds);
		return uIRolCampaignInfo;
	}

	public int food {
		get {
			return m_player.GetResource (net.velmevel.proto.ResourceType.ResFoodCurrency);
		}
	}

	public int foodCapacity {
		get {
			return PlayerMgr.Instance.GetResourceLimit (net.velmevel.proto.ResourceType.ResFoodCurrency);
		}
	}

	/// <summary>
	/// Leaves setup and drops the tutorial's In_RolSetup condition, the one that the edit-team
	/// TurnBack adds again.
	/// </summary>
	public bool Back ()
	{
		ClientContext.Instance.SwitchOutParam (new object[] {
			j.StringTable.Get(7712),
			j.StringTable.Get(59022),
			j.StringTable.Get(41647),
			true
		});
		TutorialMgr.Instance.RemoveEventCondition (TutorialEventCondition.In_RolSetup);
		return true;
	}

	public bool EnterEdit ()
	{
		net.velmevel.proto.Dungeon dungeon = DungeonMgr.Instance [m_id];
		if (dungeon == null) {
			GameUI.OpenDialogResult data = GameUI.MessageBox (UIUtility.GetLocal (j.StringTable.Get(59061), false), null, null, null, false);
			return false;
		}
		// Tries are used up, so instead of entering edit it offers a reset priced for the next
		// reset count, resetTime + 1. Get falls back to the highest-count row, so a null here
		// means no usable price rows were loaded.
		if (dungeon.tryTime >= GameCore.Configuration.GetInt (j.StringTable.Get(46747), 0)) {
			ResDungeonResetInfo res = ResDungeonResetInfo.Get (dungeon.resetTime + 1);
			if (res == null) {
				GameUI.Message (UIUtility.GetLocal (j.StringTable.Get(12522), false), GameUI.MessageType.Error);
				return false;
			}
			UIStoreRefreshConfirmationInfo info = new UIStoreRefreshConfirmationInfo ();
			info.cost = res.gemCost;
			// This only marks whether the offer is affordable now; HandleResetTries checks the
			// gems again when the dialog is confirmed.
			info.canOffer = (m_player.gemCurrency >= res.gemCost);
			info.content = j.StringTable.Get(59108);
			info.needLoc = true;
			info.costIcon = UIUtility.GetGemIcon ();
			info.title = j.StringTable.Get(59159);
			info.confirmCallback += () => { HandleResetTries (); };
			GameUI.OpenDialogResult openResult = GameUI.OpenDialog (j.StringTable.Get(11926), info, j.StringTable.Get(59222));
			// The edit screen is not entered here; a confirmed reset only updates data, and entry
			// needs another EnterEdit.
			return false;
		}
		// GoToEditTeam is handed to RuneFullWarning as an Action; when the warning returns false,
		// this method stops without calling it.
		if (!CampaignMgr.RuneFullWarning (true, new Action (GoToEditTeam))) {
			return false;
		}
		GoToEditTeam();
		return true;
	}
	private void GoToEditTeam()
	{
		// Hireable guardians are requested for the dungeon battle mode only when the player is in
		// an alliance.
		if (AllianceMgr.Instance.isInAlliance) {
			AllianceMessage.SendAllianceGuardiansHireableReq (BattleMode.BATTLE_MODE_DUNGEON);
		}
		TutorialMgr.Instance.RemoveEventCondition (TutorialEventCondition.In_RolSetup);
		TutorialMgr.Instance.OnEventTrigger (TutorialEventTrigger.SetupConifrm);
		ClientContext.Instance.SwitchIn (ContextNodeType.RolEditTeam, new object[] {
			j.StringTable.Get(7695),
			new DungeonEditTeamSnapshot(m_id),
			j.StringTable.Get(7712),
			j.StringTable.Get(59253)
		});
	}

	private void HandleResetTries ()
	{
		net.velmevel.proto.Dungeon dungeon = DungeonMgr.Instance [m_id];
		if (dungeon == null) {
			return;
		}
		// The dungeon and price are looked up again because the confirm callback runs later than
		// EnterEdit's checks.
		ResDungeonResetInfo res = ResDungeonResetInfo.Get (dungeon.resetTime + 1);
		if (res == null) {
			return;
		}
		// Not enough gems opens a recharge prompt, and confirming that prompt opens the premium
		// shop.
		if (m_player.gemCurrency < res.gemCost) {
			UIResourceRechargeInfo data = new UIResourceRechargeInfo ();
			data.FunCallback += OnRechargeConfirm;
			data.desc = string.Format (UIUtility.GetLocal (j.StringTable.Get(11872), false), UIUtility.GetLocal (j.StringTable.Get(11899), false));
			GameUI.OpenDialogResult result = GameUI.OpenDialog (j.StringTable.Get(11975), data, string.Empty);
		} else {
			// Local state changes right after the request is sent. Gems drop by the cost, tries go
			// back to 0, and the reset count rises, so the next reset is priced from the next row.
			DungeonMessage.SendDungeonResetReq (m_id);
			m_player.gemCurrency -= res.gemCost;
			dungeon.tryTime = 0;
			dungeon.resetTime++;
			OnRolDataUpdate ();
		}
	}

	private void OnRechargeConfirm(bool confirmed)
	{
		if (!confirmed) {
			return;
		}
		PremiumShopMgr.Instance.OpenShop (j.StringTable.Get(11863), string.Empty);
	}

	public UICombatRewardDetail GetRewardDetail (string id)
	{
		return SnapshotUtility.GetRewardDetail (id);
	}

	public void ReqUpdate ()
	{
		DungeonMessage.SendDungeonQueryReq (new string[] { m_id });
		DungeonMessage.onDungeonListUpdate += OnDungeonListUpdate;
	}

	/// <summary>
	/// Builds the tooltip for stage index + 1 (index 0 is stage 1) of the dungeon's current tier,
	/// or tier 0 without a record.
	/// </summary>
	public UIRolTipsInfo GetRolTips (int index)
	{
		int stage = index + 1;
		int tier = 0;
		UIRolTipsInfo uIRolTipsInfo = new UIRolTipsInfo ();
		uIRolTipsInfo.normalItem = new UIGameThingInfo ();
		net.velmevel.proto.Dungeon dungeon = DungeonMgr.Instance [m_id];
		if (dungeon != null) {
			tier = dungeon.tier;
		}
		ResDungeonStage dungeonStage = DungeonMgr.Instance.GetDungeonStage (m_id, tier, stage);
		net.velmevel.proto.GameThingInfo gameThing = null;
		// With no stage row, the tooltip gets a zero-count loot placeholder and the default
		// description key, the same key that is ResDungeonStage's locTag default.
		if (dungeonStage == null) {
			gameThing = new net.velmevel.proto.GameThingInfo ();
			gameThing.thing = net.velmevel.proto.GameThing.GameLoot;
			gameThing.count = 0;
			uIRolTipsInfo.runeDesc = j.StringTable.Get(59294);
			uIRolTipsInfo.needDescLoc = true;
		} else {
			gameThing = SnapshotUtility.GameThingGen (1, dungeonStage.reward1Type);
			// A missing table name, or one LootMgr has no info for, falls back to the same default
			// description.
			if (string.IsNullOrEmpty (dungeonStage.table) || LootMgr.Instance.GetResLootInfo (dungeonStage.table) == null) {
				uIRolTipsInfo.runeDesc = j.StringTable.Get(59294);
				uIRolTipsInfo.needDescLoc = true;
			} else {
				LootMgr lootMgr = LootMgr.Instance;
				List<ResEndNode> lootItems = new List<ResEndNode> ();
				List<ResEndNode> endItems = new List<ResEndNode> ();
				lootMgr.GetPossibleLootItems (dungeonStage.table, lootItems);
				foreach (ResEndNode item in lootItems) {
					// Entries that are themselves loot tables are skipped, leaving only end items
					// to list.
					if (item != null && item is ResLootInfo) {
						continue;
					}
					endItems.Add (item);
				}
				System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder (string.Empty);
				int i = 0;
				while (i < endItems.Count) {
					RuneGenTemplate runeGenTemplate = RuneMgr.GetRuneGenTemplate (endItems [i].name);
					int lootDropRatio = lootMgr.GetLootDropRatio (dungeonStage.table, endItems [i].name);
					// Each end item with a rune template adds one line: its localised name, a
					// separator and the localised drop-rate text for its ratio in this table.
					// Other items add nothing.
					if (runeGenTemplate != null) {
						stringBuilder.AppendLine (UIUtility.GetLocal (runeGenTemplate.locTag, false) + j.StringTable.Get(59337) + UIUtility.GetLocal (SnapshotUtility.GetCampaignDropRateLocTag (lootDropRatio), false));
					}
					i++;
				}
				// The built text is already localised, so needDescLoc is false; the fallback
				// branches set it true so the key gets localised.
				uIRolTipsInfo.needDescLoc = false;
				uIRolTipsInfo.runeDesc = stringBuilder.ToString ();
			}
		}
		// In every branch the reward item, real or placeholder, is written into normalItem.
		SnapshotUtility.GtToCombatReward (gameThing, uIRolTipsInfo.normalItem, null, false);
		return uIRolTipsInfo;
	}
}
