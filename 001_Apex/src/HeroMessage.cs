/*
 * Turns a spreadsheet tab into a per-level list of the experience a donated hero gives, and holds
 * static handlers and senders for hero traffic with the server. Incoming hero, team and defender
 * data is written into the local HeroMgr or Player, with full updates clearing old entries first.
 * Each send builds one request message, puts it in the matching field of a MessageBody and passes
 * it with its MessageId to PreCalcClient.RequestServer; the body field and the id have to agree.
 */
using net.velmevel.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 英雄DonateXp信息
/// </summary>
public class HeroDonorXpInfo
{
	public string xpProfileName;
	public List<int> donatedXpList = new List<int>();

	public void LoadFrom(Spreadsheet ss, string tabName)
	{
		// Only the stored profile name is upper-cased; the sheet is still read with the tab name
		// as given.
		this.xpProfileName = tabName.ToUpper();
		this.donatedXpList = new List<int>();
		int numRows = ss.GetNumRows(tabName);
		// Rows must carry ids 1, 2, 3 in order; a mismatch is only logged and the amount is still
		// appended, so list positions follow row order, not the id column.
		int level = 1;
		for (int i = 0; i < numRows; i++)
		{
			int id = ss.GetInt(tabName, "id", i, 0);
			if (id != level)
			{
				Debug.LogError("Hero.Load: Failed because datas not in order! Level=" + level);
			}
			int amount = ss.GetInt(tabName, "amount", i, 0);
			this.donatedXpList.Add(amount);
			level++;
		}
	}

	public int GetDonatedXp(int level)
	{
		// Levels start at 1, so level 1 reads index 0; a level of 0 or one past the table logs an
		// error and returns 0.
		int index = level - 1;
		if (index >= 0 && index < this.donatedXpList.Count)
		{
			return this.donatedXpList[index];
		}
		Debug.LogError("Undefined HeroLevelXP: " + level);
		return 0;
	}
}

public class HeroMessage
{
	public static void HandleHeroFullUpdate(HeroMgr heroMgr, List<MsgHeroInfo> heros)
	{
		// Clearing first makes the message the complete hero set, so heroes absent from it are
		// dropped.
		heroMgr.ClearAllHeros();
		for (int i = 0; i < heros.Count; i++)
		{
			MsgHeroInfo msgInfo = heros[i];
			Hero hero = new Hero(msgInfo.heroInfo);
			heroMgr.AddHero(hero, false);
		}
	}

	public static void HandleHeroPowerChangeNty(MsgHeroPowerChangedNty nty)
	{
		// Applies to the local player's HeroMgr, not to a manager passed in.
		PlayerMgr.Instance.GetLocalPlayer().HeroMgr.UpdateHeroPower(nty.infos);
	}

	public static void HandleBattleTeam(HeroMgr heroMgr, List<MemBattleTeam> teams)
	{
		heroMgr.ClearAllTeams();
		for (int i = 0; i < teams.Count; i++)
		{
			MemBattleTeam msgInfo = teams[i];
            // The secondary type is forwarded only when the message marks it as set; otherwise
            // null is passed.
            heroMgr.UpdateBattleTeams(msgInfo.type, msgInfo.heroes,
				msgInfo.secondaryTypeSpecified ? msgInfo.secondaryType : null);
		}
	}

	public static void SendGetExp(string hero, int exp, int leveled, params HeroExpSource[] sources)
	{
		MsgHeroGetExpReq MsgHeroGetExpReq = new MsgHeroGetExpReq();
		MsgHeroGetExpReq.hero = hero;
		MsgHeroGetExpReq.exp = exp;
		MsgHeroGetExpReq.levelUp = leveled;
		// A null or empty sources array leaves the request's list as it was created.
		if (sources != null && sources.Length > 0)
		{
			MsgHeroGetExpReq.sources.AddRange(sources);
		}
		MessageBody body = new MessageBody();
		body.heroExpReq = MsgHeroGetExpReq;
		PreCalcClient.RequestServer(net.velmevel.proto.MessageId.MSG_HERO_EXP_REQ, body);
	}

	public static void SendUseIngredientReq(string hero, string item, int slot)
	{
		MsgHeroColorRankReq MsgHeroColorRankReq = new MsgHeroColorRankReq();
		MsgHeroColorRankReq.heroDefId = hero;
		MsgHeroColorRankReq.item = item;
		MsgHeroColorRankReq.slot = slot;
		MessageBody body = new MessageBody();
		body.heroColorRankReq = MsgHeroColorRankReq;
		PreCalcClient.RequestServer(net.velmevel.proto.MessageId.MSG_HERO_COLORRANK_REQ, body);
	}

	public static void SendImproveColorRankReq(string hero)
	{
		MsgHeroImproveColorRankReq heroImproveColorRankReq = new MsgHeroImproveColorRankReq();
		heroImproveColorRankReq.hero = hero;
		MessageBody body = new MessageBody();
		body.heroImproveColorRankReq = heroImproveColorRankReq;
		PreCalcClient.RequestServer(net.velmevel.proto.MessageId.MSG_HERO_IMPROVE_COLORRANK_REQ, body);
	}

	public static void SendImproveStarReq(string hero)
	{
		MsgHeroImproveStarReq req = new MsgHeroImproveStarReq();
		req.hero = hero;
		MessageBody body = new MessageBody();
		body.heroImproveStarReq = req;
		PreCalcClient.RequestServer(net.velmevel.proto.MessageId.MSG_HERO_IMPROVE_STAR_REQ, body);
	}

	public static void SendSummonHeroReq(string hero, bool existUnlock)
	{
		MsgHeroSummonReq req = new MsgHeroSummonReq();
		req.summoned = hero;
		req.existHeroUnlock = existUnlock;
		MessageBody body = new MessageBody();
		body.heroSummonReq = req;
		PreCalcClient.RequestServer(net.velmevel.proto.MessageId.MSG_HERO_SUMMON_REQ, body);
	}

	public static void SendLevelAbility(string hero, int slot)
	{
		MsgHeroLevelAbilityReq heroAbilityReq = new MsgHeroLevelAbilityReq();
		heroAbilityReq.hero = hero;
		heroAbilityReq.slot = slot;
		MessageBody body = new MessageBody();
		body.heroLevelAbilityReq = heroAbilityReq;
		PreCalcClient.RequestServer(net.velmevel.proto.MessageId.MSG_HERO_LEVEL_ABILITY_REQ, body);
	}

	public static void SendChangeRune(string hero, int rune, RuneSlot slot)
	{
		MsgHeroChangeRuneReq	req = new MsgHeroChangeRuneReq();
		req.hero = hero;
		req.id = rune;
		req.location = slot;
		MessageBody body = new MessageBody();
		body.heroChangeRuneReq = req;
		PreCalcClient.RequestServer(net.velmevel.proto.MessageId.MSG_HERO_CHANGE_RUNE_REQ, body);
	}

	/// <summary>
	/// Saves the team as the listed heroes, none of them given a position.
	/// </summary>
	public static void SendSaveBattleTeamReq(BattleTeamType type, List<string> heroes)
	{
		MsgSaveBattleTeamReq req = new MsgSaveBattleTeamReq();
		req.type = type;
		foreach (string hero in heroes)
		{
			req.heroes.Add(new BattleTeamHero { heroId = hero, hasValidPos = false });
		}
		MessageBody body = new MessageBody();
		body.saveBattleTeamReq = req;
		PreCalcClient.RequestServer(net.velmevel.proto.MessageId.MSG_SAVE_BATTLE_TEAM_REQ, body);
	}

	public static void SendSaveDefenderTeamReq(DefenderInfo definfo)
	{
		MsgSaveDefenderTeamReq req = new MsgSaveDefenderTeamReq();
		req.defenders = definfo;
		MessageBody body = new MessageBody();
		body.saveDefenderTeamReq = req;
		PreCalcClient.RequestServer(net.velmevel.proto.MessageId.MSG_SAVE_DEFENDER_TEAM_REQ, body);
	}

	public static void HandleDefendTeamNty(MsgDefenderTeamNty nty)
	{
		Player player = PlayerMgr.Instance.GetLocalPlayer();
		// The defender info is replaced wholesale rather than merged.
		player.defInfo = nty.defenders;
	}
}
