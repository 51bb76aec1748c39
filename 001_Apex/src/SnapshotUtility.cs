/*
 * Turns game definitions, server reward records and the local player's state into the info objects
 * that battle, reward, rune and hero screens display. Definitions are read from static lookups
 * such as HeroMgr, ItemMgr and RuneMgr, and player data from PlayerMgr.Instance.GetLocalPlayer().
 * GameThingGen builds a reward record from a drop name, and GtToCombatReward turns such a record
 * into a UI reward; GetLevelUpRewards builds records and passes them through GtToCombatReward.
 * GtToCombatReward fills rune rewards through GetRuneItemInfo, which in turn uses
 * GetRequiredAttach and GetRuneSetInfo. The class keeps no state between calls.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using Object = UnityEngine.Object;

/// <summary>
/// Has no fields, so every method works only from its arguments, the static lookups and the local
/// player.
/// </summary>
public class SnapshotUtility {
    #region Hero Info Utilities
    /// <summary>
    /// Adds up the power of each listed hero the local player owns; a null team gives 0, and a hero
    /// id that appears twice is counted twice.
    /// </summary>
    public static int CalcLocalTeamPower(IList<string> team)
    {
        int teamPower = 0;
        // Read before the null check on team, so a local player must exist even when team is null.
        HeroMgr hm = PlayerMgr.Instance.GetLocalPlayer().HeroMgr;
        if(team != null)
        {
            for (int i = 0; i < team.Count; i++)
            {
				Hero hero = hm.GetHero(team[i], false);
				// GetHero is asked with false, so heroes the player doesn't own come back null
				// here and add nothing.
				if (hero == null) continue;
				teamPower += hero.info.power;
            }
        }
        return teamPower;
    }

	/// <summary>
	/// Builds a reward record from a drop name and a count, or returns null when the name is
	/// neither a fixed currency name nor a known item, hero or rune template.
	/// </summary>
	public static net.velmevel.proto.GameThingInfo GameThingGen(int count, string drop)
	{
		var ret = new net.velmevel.proto.GameThingInfo();
		switch(drop)
		{
			// The name "Gold" maps to GEM. Matching is
			// case-sensitive.
			case "Gold":
				ret.thing = net.velmevel.proto.GameThing.GameGemCurrency;
				ret.count = count;
				break;
			case "Food":
				ret.thing = net.velmevel.proto.GameThing.GameFoodCurrency;
				ret.count = count;

				break;
			case "PvpTicket":
				ret.thing = net.velmevel.proto.GameThing.GamePvpTicket;
				ret.count = count;
				break;
			default:
				{
					// Both lookups run, but the item wins: a name that is both an item and a hero
					// becomes an item reward.
					var item = ItemMgr.GetInfo(drop);
					HeroDef hero= HeroMgr.GetDef(drop);
					if(item != null)
					{
						ret.thing = net.velmevel.proto.GameThing.GameItem;
						ret.key = drop;
						ret.count = count;
					}
					else if(hero != null)
					{
						ret.thing = net.velmevel.proto.GameThing.GameHero;
						// The key is taken from the definition's id, not from the drop string that
						// found it.
						ret.key = hero.id;
						ret.count = count;
					}
					else
					{
						//could be rune
						var rune = RuneMgr.GetRuneGenTemplate(drop);
						if(rune != null)
						{
							ret.key = drop;
							ret.thing = net.velmevel.proto.GameThing.GameRune;
							// A rune reward gets a count of 1 whatever count was passed in.
							ret.count = 1;
						}
						else
							return null;
					}
				}
				break;
		}
		return ret;
	}

    /// <summary>
    /// Builds the tooltip for a hero from its definition, at star rating and level 1; the caller
    /// GetHeroTips overwrites these with owned-hero values where it finds them.
    /// </summary>
    public static UIBattlePveHeroInfo CreateHeroTipsInfo(string heroId)
    {
        UIBattlePveHeroInfo ret = new UIBattlePveHeroInfo();
        HeroDef hd = HeroMgr.GetDef(heroId);
        if(hd != null)
        {
            ret.heroIcon = hd.portrait;
            ret.roleIcon = hd.RoleIcon;
            ret.heroModel = hd.GetModel(1);
            ret.torsoModel = hd.torsoModel;
            ret.unitType = hd.type;
            ret.heroProfession = hd.Profession;
            ret.starRating = 1;
            ret.name = hd.DisplayName;
            ret.level = 1;
            ret.description = hd.Description;
			var statsDef = HeroMgr.GetStatsDef(hd.heroStatID);
			// The stat is scaled by 6 for display, so an EnergyRate of 0.5 shows as 3; without a
			// stats definition the field keeps its default.
			if(statsDef != null)
				ret.energyGrowsRate = 6*statsDef.stats.GetFloat(HeroStatsEnum.EnergyRate);
            string abilityName = hd.ability[1];   //ultimate ability
            AbilityData activeAbility = AbilityData.GetAbilityData(abilityName);
            if(activeAbility != null)
            {
                UIHeroAbilityTipsInfo ability = new UIHeroAbilityTipsInfo();
                ability.abilityName = activeAbility.DisplayName;
                ability.abilityEnergyCost = activeAbility.EnergyCost;
                Player player = PlayerMgr.Instance.GetLocalPlayer();
                if(player != null)
                {
                    // The call passes true, unlike the other GetHero calls in this file, so a
                    // hero the player doesn't own reads as a stand-in.
                    Hero hero = player.HeroMgr.GetHero(heroId, true);
                    // Reads ability level slot 1, the same slot as the ability name taken from
                    // hd.ability[1] above.
                    ability.abilityLevel = hero.info.abilityLevels[1];
                }
                else
                {
                    ability.abilityLevel = 1;
                }
            
                ret.ability = ability;
            }
        }
        else  //informations that can not be fetched
        {
            ret.heroIcon = string.Empty;
            ret.roleIcon = string.Empty;
            ret.unitType = net.velmevel.proto.UnitType.UNIT_NONE;
            ret.heroProfession = string.Empty;
            ret.starRating = 0;
            Debug.Log("SNAPSHOTUTILITY: Can not find the unit def!");
        }
        
        return ret;
    }

	/// <summary>
	/// Returns null when name has no hero definition; otherwise copies the passed values and the
	/// definition's art into a new info object.
	/// </summary>
	public static UIBattlePlayerHeroInfo CreateUIBattlePvePlayerHeroInfo(HeroItemStatus status, string name, int level, int star,int color, float hpRate = 1)
	{
		HeroDef hd = HeroMgr.GetDef(name);
		if(hd == null)
			return null;
		return new UIBattlePlayerHeroInfo() {
			status = status,
			id = name,
			level = level,
			starRating = star,
			colorRank = color,
			heroIcon = hd.portrait,
			roleIcon = hd.RoleIcon,
			heroModel = hd.GetModel(star),
			torsoModel = hd.torsoModel,
			unitType = hd.type,
			heroProfession = hd.Profession,
			hpRate = hpRate
		};
	}

    /// <summary>
    /// The overload it calls returns null when the hero definition is missing; that null is
    /// returned as it is.
    /// </summary>
    public static UIBattlePlayerHeroInfo CreateUIBattlePvePlayerHeroInfo(HeroItemStatus status, net.velmevel.proto.MemHero hero, float hpRate = 1) {
		var info = CreateUIBattlePvePlayerHeroInfo(status,hero.id,hero.level,hero.star,hero.colorRank,hpRate);
		// The ability level is set only on a non-null result, from slot 1 of the hero's ability
		// levels.
		if(info != null)
			info.abilityLevel = hero.abilityLevels[1];
		return info;
    }
	#endregion
	#region resource conversion
	/// <summary>
	/// Maps a reward type to its resource type; gems and every unlisted type both give ResNone, so
	/// ResNone does not tell gems apart from types with no resource.
	/// </summary>
	public static net.velmevel.proto.ResourceType GetResTypeFromGameThing(net.velmevel.proto.GameThing type)
	{
		switch(type)
		{
			case net.velmevel.proto.GameThing.GameGemCurrency:
				return net.velmevel.proto.ResourceType.ResNone;
			case net.velmevel.proto.GameThing.GameFoodCurrency:
				return net.velmevel.proto.ResourceType.ResFoodCurrency;
			case net.velmevel.proto.GameThing.GamePvpTicket:
				return net.velmevel.proto.ResourceType.ResPvpTicket;
			case net.velmevel.proto.GameThing.GameGoldCurrency:
				return net.velmevel.proto.ResourceType.ResGoldCurrency;
			case net.velmevel.proto.GameThing.GameAbilityCurrency:
				return net.velmevel.proto.ResourceType.ResAbilityCurrency;
			case net.velmevel.proto.GameThing.GamePvpCurrency:
				return net.velmevel.proto.ResourceType.ResPvpCurrency;
			case net.velmevel.proto.GameThing.GameTocCurrency:
				return net.velmevel.proto.ResourceType.ResTocCurrency;
			case net.velmevel.proto.GameThing.GameAllianceCurrency:
				return net.velmevel.proto.ResourceType.ResAllianceCurrency;
			default:
				return net.velmevel.proto.ResourceType.ResNone;
		}
	}
	/// <summary>
	/// Gems get their own icon; the other listed currencies go through the resource icon lookup.
	/// </summary>
	public static string GetIconStrFromGameThing(net.velmevel.proto.GameThing type)
	{
		net.velmevel.proto.ResourceType resType = net.velmevel.proto.ResourceType.ResNone;
		switch(type)
		{
			case net.velmevel.proto.GameThing.GameGemCurrency:
				return UIUtility.GetGemIcon();
			case net.velmevel.proto.GameThing.GameFoodCurrency:
				resType = net.velmevel.proto.ResourceType.ResFoodCurrency;
				break;
			case net.velmevel.proto.GameThing.GamePvpTicket:
				resType = net.velmevel.proto.ResourceType.ResPvpTicket;
				break;
			case net.velmevel.proto.GameThing.GameGoldCurrency:
			case net.velmevel.proto.GameThing.GameAbilityCurrency:
			case net.velmevel.proto.GameThing.GamePvpCurrency:
			case net.velmevel.proto.GameThing.GameTocCurrency:
			case net.velmevel.proto.GameThing.GameAllianceCurrency:
				resType = GetResTypeFromGameThing(type);
				break;
		}
		// Types not listed in the switch reach here with resType still ResNone.
		return UIUtility.GetResourceTypeIcon(resType);
	}
	/// <summary>
	/// Picks a drop-rate label by bands with upper bounds 100, 500, 2000, 5000 and 10000; for
	/// example rate 300 gives "UI_CAMPAIGN_EVENT_DROP2", rate 100 falls in the second band, and any
	/// rate of 10000 or more gives suffix 6.
	/// </summary>
	public static string GetCampaignDropRateLocTag(int rate)
	{
		string locTag = "UI_CAMPAIGN_EVENT_DROP";
		if(rate < 100)
			locTag+=1;
		else if (rate < 500)
			locTag+=2;
		else if(rate < 2000)
			locTag+=3;
		else if(rate < 5000)
			locTag+=4;
		else if(rate < 10000)
			locTag+=5;
		else
			locTag+=6;
		return locTag;
	}
	#endregion resource conversion
	/// <summary>
	/// convert GameThingInfo to UIGameThingInfo. If player is provided, return the player's current amount of the reward,
	/// or the amount before the reward was added if playerIsUpdated is true
	/// </summary>
	public static int GtToCombatReward(net.velmevel.proto.GameThingInfo info, UIGameThingInfo reward, Player player = null, bool playerIsUpdated = false) 
	{
		if(info == null || reward == null)
			return 0;
		// Cases for experience, gems and items may return early; the other resource cases fall
		// through to the shared block after the switch.
		switch (info.thing) 
		{
		case net.velmevel.proto.GameThing.GameFoodCurrency:
			reward.name = "UI_RESOURCE_FOOD";
			reward.itemType = UIItemType.Resource;
			reward.resourceType = net.velmevel.proto.ResourceType.ResFoodCurrency;
			reward.count = info.count;
			reward.icon = UIUtility.GetResourceTypeIcon(reward.resourceType);
			break;
		case net.velmevel.proto.GameThing.GameExp:
			reward.name = "UI_PLAYER_LEVEL_EXPN";
			reward.itemType = UIItemType.EXP;
			reward.count = info.count;
			reward.icon = UIUtility.GetEXPIcon();
			{
				if(player != null)
				{
				    if(playerIsUpdated)
					    return player.exp - info.count;
				    return player.exp;
				}
			}
			break;
		case net.velmevel.proto.GameThing.GameGemCurrency:
			reward.itemType = UIItemType.Resource;
			reward.count = info.count;
			reward.icon = UIUtility.GetGemIcon();
			reward.name = "UI_GEM";
			reward.resourceType = net.velmevel.proto.ResourceType.ResNone;
			{
				if(player != null)
				{
				    if(playerIsUpdated)
					    return player.gemCurrency - info.count;
				    return player.gemCurrency;
				}
			}
			break;
		case net.velmevel.proto.GameThing.GamePlayerBuff:
			reward.name = "UI_RESOURCE_FUEL";
			reward.count = info.count;
			// The fuel label and a count are set first, and are replaced only by the buff's own
			// tag and icon when the buff key resolves.
			ResPlayerBuff buffInfo = PlayerBuffMgr.GetInfo(info.key);
			if(buffInfo!=null)
			{
				reward.name = buffInfo.locTag;
				reward.icon = buffInfo.icon;
			}
			break;
		case net.velmevel.proto.GameThing.GameRuneGen:
			RuneGenTemplate runeTemp = RuneMgr.GetRuneGenTemplate(info.key);
			reward.count = info.count;
			reward.icon = "ItemIcon/rune_random";
			if(runeTemp == null)
			{
				reward.name = "RUNE";
			}
			else
			{
				reward.name = runeTemp.locTag;
			}
			break;
		case net.velmevel.proto.GameThing.GameItem:
			// Without a key or a known item definition the reward keeps whatever fields it already
			// had.
			if(!info.keySpecified)
				break;
			ItemDef def = ItemMgr.GetInfo(info.key);
			if(def == null)
				break;
			reward.isFragment = def.IsFragment;
			reward.colorRank = def.colorRank;
			reward.name = def.name;
			// A stone without a hero id stops here with only fragment, color rank and name filled
			// in.
			if(def.IsStone)
			{
				string heroId = def.HeroId;
				if(string.IsNullOrEmpty(heroId))
					break;
				reward.itemType = UIItemType.Stone;
				reward.id = info.key;
                reward.icon = def.icon;
				reward.count = info.count;
				HeroDef hd = HeroMgr.GetDef(heroId);
				if(hd == null)
					break;
				// When the stone's hero resolves, the hero portrait replaces the item icon set
				// just above.
				reward.icon = hd.portrait;
				reward.unitType = hd.type;
			}
			else if(ItemMgr.IsItemChestKey(def.id)||ItemMgr.IsItemRaidTicket(def.id))
            {
                reward.itemType = UIItemType.Common;
                reward.id = info.key;
                reward.icon = def.icon;
                reward.count = info.count;
            }
			else
			{
                
				reward.itemType = UIItemType.Item;
				reward.id = info.key;
                reward.icon = def.icon;
				reward.count = info.count;
			}
			// Only a held item returns a count; an item the player lacks falls to the shared
			// block, which returns 0 because its type is not Resource.
			if(player != null)
			{
			net.velmevel.proto.PropertyItem item = player.GetItem(info.key);
			if(item != null)
			{
				if(playerIsUpdated)
					return item.number - info.count;
				return item.number;
			}
			}
			break;
		case net.velmevel.proto.GameThing.GameRune:
			reward.itemType = UIItemType.Rune;
			RuneGenTemplate genTemplate = RuneMgr.GetRuneGenTemplate(info.key);
			// A key that names a rune template shows the random-rune icon with a count of 0.
			if(genTemplate != null)
			{
				reward.id = info.key;
				reward.count = 0;
				reward.icon = "ItemIcon/rune_random";
			}
			else
			{
				// With neither a template nor a rune body, the reward shows the failure icon with
				// a count of 1.
				if(info.rune == null)
				{
					reward.id = info.key;
					reward.count = 1;
					reward.icon = "rune-stone-failed";
					break;
				}
                else
                {
                    var set = RuneMgr.GetSetDef(info.rune.setSerial);
                    // The id comes from the concrete rune, not from info.key.
                    reward.id = info.rune.id.ToString();  
                    reward.runeInfo = GetRuneItemInfo(info.rune);
                    if(set != null)
                    {
                        reward.icon = set.iconStr;
                        reward.name = set.name;
                    }
                    reward.count = 1;
                    if(reward.runeInfo != null)
                        reward.colorRank = reward.runeInfo.frameRank;
                }
			}
		
			break;
		case net.velmevel.proto.GameThing.GameHero:
			HeroDef hd2 = HeroMgr.GetDef(info.key);
			if(hd2 == null)
				break;
			reward.name = hd2.DisplayName;
			reward.itemType = UIItemType.Hero;
			reward.id = info.key;
			reward.icon = hd2.portrait;
			reward.unitType = hd2.type;
			reward.count = info.count;
			break;
		case net.velmevel.proto.GameThing.GameLoot:
			reward.itemType = UIItemType.Chest;
			reward.count = info.count;
			reward.icon = "ItemIcon/999733316";
			break;
		case net.velmevel.proto.GameThing.GamePvpTicket:
			reward.name = "UI_RESOURCE_PVP_TICKET";
			reward.itemType = UIItemType.Resource;
			reward.resourceType = net.velmevel.proto.ResourceType.ResPvpTicket;
			reward.count = info.count;
			reward.icon = UIUtility.GetResourceTypeIcon(reward.resourceType);
			break;
		case net.velmevel.proto.GameThing.GameGoldCurrency:
		case net.velmevel.proto.GameThing.GameAbilityCurrency:
		case net.velmevel.proto.GameThing.GamePvpCurrency:
		case net.velmevel.proto.GameThing.GameTocCurrency:
		case net.velmevel.proto.GameThing.GameAllianceCurrency:
			reward.itemType = UIItemType.Resource;
			// Covers the five currencies that share one resource path; their held amount comes
			// from the shared block after the switch.
			reward.resourceType = GetResTypeFromGameThing(info.thing);
			// As UI_RESOURCE_FOOD: ResGoldCurrency gives "UI_RESOURCE_GOLD".
			reward.name = "UI_RESOURCE_" + reward.resourceType.ToString().Replace("Res", string.Empty).Replace("Currency", string.Empty).ToUpper();
			reward.count = info.count;
			reward.icon = UIUtility.GetResourceTypeIcon(reward.resourceType);
			break;
		// GameNone leaves reward untouched.
		case net.velmevel.proto.GameThing.GameNone:
			break;
		// Any other type is shown as a common item with the record's count and no icon or name.
		default:
			reward.itemType = UIItemType.Common;
			reward.count = info.count;
			break;
		}
		// Resource rewards whose resource type is ResNone are excluded, so gems never reach this
		// block.
		if(player!=null && reward.itemType == UIItemType.Resource && reward.resourceType != net.velmevel.proto.ResourceType.ResNone)
		{
		    if(playerIsUpdated)
			    return player.GetResource(reward.resourceType) - info.count;
		    return player.GetResource(reward.resourceType);
		}
	    return 0;
	}

	/// <summary>
	/// Builds rune details, including one row per shown stat and an optional locked-stat row;
	/// returns null for a null rune or an unknown set.
	/// </summary>
	public static UIRuneItemInfo GetRuneItemInfo(net.velmevel.proto.Rune rune)
	{
		if(rune == null)
			return null;
		UIRuneItemInfo ret = new UIRuneItemInfo();
		ret.id = rune.id.ToString();
		var runeDef = RuneMgr.GetSetDef(rune.setSerial);
		// ret is discarded here even though its id was already set.
		if(runeDef == null)
		{
			return null;
		}
		int min = RuneMgr.GetRuneMinRankByAttach(rune.attach);
        RuneLoc loc = RuneMgr.GetLoc(min);
		RuneLoc upgradeLoc = RuneMgr.GetLoc(rune.colorRank);
		ret.runeAttach = rune.attach;
        ret.progNumber = rune.attach;
		ret.name = runeDef.name;
		ret.level = rune.colorRank;
		ret.frameRank = upgradeLoc==null?0:upgradeLoc.frameRank;
        ret.frameColor = upgradeLoc == null ? Color.gray : upgradeLoc.textColor;
		ret.rating = rune.star;
        ret.slotIndex = (int)(rune.slot);
        ret.setInfo = GetRuneSetInfo(runeDef.set);

		// With a star rating whose maximum color rank is 12, color rank 12 or more marks the rune
		// capped.
		int maxRank = RuneMgr.GetRuneMaxColorRank(rune.star);
        ret.capped = rune.colorRank >= maxRank;
        ret.cappedStr = string.Format(UIUtility.GetLocal("UI_RUNE_NOT_UPGRADABLE_BY_RATING"), rune.star, maxRank);

        ret.sellPrice = RuneMgr.GetSellPrice(rune.star, rune.colorRank);
        ret.removeCost = RuneMgr.GetRemoveCost(rune.star);
		// The upgrade cost is for reaching the next color rank at the current star.
		ret.upgradeCost = RuneMgr.GetRuneUpgradeCostTo(rune.colorRank + 1, rune.star);
		List<UIRuneStatsInfo> stats = new List<UIRuneStatsInfo>();
        int maxColorRankThisStar = RuneMgr.GetRuneMaxColorRank(rune.star);
        bool isMaxRank = rune.colorRank == maxColorRankThisStar;
        // The next color rank decides the lock: with colorRank 6, rank 7 needs attach 2, so
        // isLocked is true; with attach 1 and rank 6 below the maximum, isUpgradeLocked becomes
        // true as well.
        int requireStar = GetRequiredAttach(rune.colorRank + 1);
		bool isLocked = (requireStar != -1);
        bool isUpgradeLocked = false;
        if(!isMaxRank && requireStar > rune.attach)
        {
            isUpgradeLocked = true;  //stat is lockded next star
        }

		foreach(var attr in rune.attrs)
		{
            // Stats with index 0 are always listed; a stat with a positive index shows only when
            // that index is at most rune.attach, and any stat with no serial is skipped.
            if((attr.index > 0 && attr.index > rune.attach) || attr.attrSerial <=0)
                continue;
			var attrDef = RuneMgr.GetStatsDef(rune.star, attr.attrSerial, attr.isPercent);
			if(attrDef == null)
				continue;
			UIRuneStatsInfo sInfo = new UIRuneStatsInfo();

            // When the stat's flag asks for a forced percentage, the value is multiplied by the
            // flag's scale and shown in percent format.
            bool isScale = false;
            if (attrDef.Flag != null)
            {
                if (attrDef.Flag.UiForcePercentage())
                    isScale = true;
            }
            
            string format = (isScale || attr.isPercent) ? "UI_PERCENTAGE" : "UI_PLAIN_VALUE";
            sInfo.statsName = RuneSetDef.GetLocalizationAttr(attrDef.id);
            // The shown value is qty times step, times the forced scale when one applies; qty 3
            // and step 2 without scale give 6.
            var growthValue = (attr.qty * attrDef.step) * (isScale ? attrDef.Flag.UiForceScale():1);
            if(attrDef.Flag == HeroStatsEnum.EnergyRate){
                
                if(!attr.isPercent){
                    // For a non-percent EnergyRate stat the value is multiplied by 60 and divided
                    // by 10, so 5 becomes 30.
                    growthValue = 60 * growthValue / 10;
                }
                
            }
            
            // A negative value between -100 and 0 is remapped and rounded to two decimals: -20
            // gives 20/80*10000 = 2500, then Round(2500)/100 = 25, which is then shown with a plus
            // sign.
            if (growthValue < 0 && growthValue > -100)
            {
                growthValue = -1 * growthValue / (100 + growthValue) * 10000;
                growthValue = (Mathf.Round(growthValue) / 100);
            }
            
			// Positive values get a leading "+"; negative values keep their own minus from
			// StatsFormat.
			sInfo.value = string.Format(format, (growthValue > 0 ? "+" : "") + UIUtility.StatsFormat(growthValue));
            // At the star's maximum color rank no upgrade column is filled for any stat.
            if(!isMaxRank)
            {
                if(attr.index == 0)
                {
                    // Only index 0 stats grow per rank; when the next rank is 13 the ultimate
                    // growth is used in place of the regular growth.
                    var growth = ((rune.colorRank+1) == 13 ? attrDef.ultimateGrowth : attrDef.growth) * attrDef.step;
                    var growthUp = growth * (isScale ? attrDef.Flag.UiForceScale():1);
                    if (attrDef.Flag == HeroStatsEnum.EnergyRate)
                    {

                        if (!attr.isPercent)
                        {
                            growthUp = 60 * growthUp / 10;
                        }

                    }
                    
                    if (growthUp < 0 && growthUp > -100)
                    {
                        growthUp = -1 * growthUp / (100 + growthUp) * 10000;
                        growthUp = (Mathf.Round(growthUp) / 100);
                    }

                    sInfo.upgradeValue = string.Format(format, (growthUp > 0 ? "+" : "") + UIUtility.StatsFormat(growthUp));
                }
                else if(isLocked && !isUpgradeLocked)      //attach will be unlocked next color rank up
                {
                    sInfo.upgradeValue = "UI_NEW_ATTRIBUTE";
                }
                else
                {
                    sInfo.upgradeValue = string.Empty;
                }
            }
			stats.Add(sInfo);
		}

        // One extra row is added after the real stats when the next rank needs more attach than
        // the rune has.
        if(isUpgradeLocked)
        {
            UIRuneStatsInfo toBeUnlocked = new UIRuneStatsInfo();
            toBeUnlocked.statsName = "UI_UNLOCK_AT_STAR";
            toBeUnlocked.value = "UI_HERO_ATTACK";   //Actually the loc tag of next upgrade attach type
            toBeUnlocked.upgradeValue = string.Empty;
            stats.Add(toBeUnlocked);
        }
        ret.stats = stats.ToArray();
		return ret;
	}
    /// <summary>
    /// Returns the attach count needed to reach color ranks 4, 7 and 10 (1, 2 and 3); every other
    /// rank needs none and gives -1.
    /// </summary>
    private static int GetRequiredAttach(int colorRank)
    {
        switch (colorRank)
        {
            case 4: return 1;
            case 7: return 2;
            case 10: return 3;
        default: return -1;
        }

    }
    /// <summary>
    /// Builds the set bonus row and set size from the set definition, or returns null for an
    /// unknown set name.
    /// </summary>
    public static UIRuneSetInfo GetRuneSetInfo(string set)
    {
        UIRuneSetInfo ret = new UIRuneSetInfo();
        var setDef = RuneMgr.GetSetDef(set);
        if (setDef == null)
        {
            return null;
        }
        ret.set = set;
        ret.setStat = new UIRuneStatsInfo();
		string  format = RuneSetDef.IsPercent(setDef.bonus.Key)?"UI_PERCENTAGE":"UI_PLAIN_VALUE";
        ret.setStat.statsName = RuneSetDef.GetLocalizationAttr(setDef.bonus.Key);
        // A positive bonus gets a plus sign, so 10 becomes "+10"; zero and negative values are
        // shown as they are.
        ret.setStat.value = string.Format(format, setDef.bonus.Value > 0 ? "+" + setDef.bonus.Value : setDef.bonus.Value.ToString());
        ret.setRequireCount = setDef.bonusRequire;
        ret.iconStr = setDef.iconStr;
        return ret;
    }

	/// <summary>
	/// Builds a detail panel for an item id, or for a rune template when no item matches; returns
	/// null when neither the template nor its set resolves.
	/// </summary>
	public static UICombatRewardDetail GetRewardDetail(string id)
	{
		UICombatRewardDetail detail = new UICombatRewardDetail();
		var item = ItemMgr.GetInfo(id);
		if(item != null)
		{
			var prop = PlayerMgr.Instance.GetLocalPlayer().GetItem(id);
			if(prop != null)
			{
				detail.count = prop.number;
				// ownCount keeps the held number, while count is set back to 1 by either branch of
				// the switch below.
				detail.ownCount = prop.number;
			}
			detail.price = item.value;
			detail.name = item.name;
			detail.description = item.shortDesc;
			detail.requirements = string.Empty;
			detail.colorRank = item.colorRank;
			detail.isFragment = item.IsFragment;
			switch (item.categoryUI)
			{
			case UIInventoryItemCategory.Relics:
				{
					detail.itemType = UIItemType.Stone;
					detail.id = item.id;
					detail.icon = item.icon;
					detail.count = 1;
					// For relics the hero id is resolved through ItemMgr, and the hero's portrait
					// and unit type replace the item icon when the hero is found.
					string heroId = ItemMgr.GetStonesHeroId(item.HeroId);
					detail.name = item.name;
					HeroDef hd = HeroMgr.GetDef(heroId);
					if(hd != null)
					{
						detail.unitType = hd.type;
						detail.icon = hd.portrait;
					}
				}
				break;
			default:
				{
					detail.itemType = UIItemType.Item;
					detail.id = item.id;
					detail.count = 1;
					detail.icon = item.icon;
				}
				break;
			}
		}
		else
		{
			// Only the rune template lookup is tried here, so an id that is a hero or currency
			// also returns null.
			var rune = RuneMgr.GetRuneGenTemplate(id);
			if(rune == null)
			{
				return null;
			}
			RuneSetDef set = RuneMgr.GetSetDef(rune.set);
			if(set == null)
			{
				return null;
			}
			detail.price = UnityEngine.Random.Range(100,10000);
            detail.name = set.name;
			detail.description = set.longDesc;
			detail.requirements = "ANY_RUNE_CONDITION";
			detail.ownCount = 1;
			detail.id = rune.id;
			detail.count = 1;
            net.velmevel.proto.RuneSlot runeSlot = rune.slot[0];
			detail.icon = string.Empty;
		}
		return detail;
	}

	/// <summary>
	/// Lists what a loot table can drop as UI entries: items become one entry each, and rune
	/// templates become one entry per set and slot pair; names that are neither an item nor a rune
	/// template are dropped.
	/// </summary>
	public static IList<UIGameThingInfo> GetCombatRewardsFromLoots(string lootTable)
	{
		var lootList = new List<ResEndNode>();
		LootMgr.Instance.GetPossibleLootItems(lootTable, lootList);
		var ret = new List<UIGameThingInfo>();
        for(int i = 0; i < lootList.Count; ++i)
		{
			ItemDef item = ItemMgr.GetInfo(lootList[i].name);
			if(item == null)
			{
				RuneGenTemplate rune = RuneMgr.GetRuneGenTemplate(lootList[i].name);
				if(rune == null)
				{
					continue;
				}
                // A template set field of "A;B" gives two set names; empty parts such as a
                // trailing ';' and unknown sets are skipped.
                string[] runeSet = rune.set.Split(new char[] { ';' });

                foreach (string runeSetName in runeSet)
                {
                    if (string.IsNullOrEmpty(runeSetName))
                        continue;

                    RuneSetDef set = RuneMgr.GetSetDef(runeSetName);
                    if (set == null)
                        continue;

                    // With two valid sets and three slots this adds six entries, each a 1-star,
                    // level-1 rune with the set's icon.
                    foreach (net.velmevel.proto.RuneSlot slot in rune.slot)
                    {
                        
                        UIGameThingInfo finalthing = new UIGameThingInfo();
                        finalthing.itemType = UIItemType.Rune;
                        finalthing.id = rune.id;
                        finalthing.count = 1;
                        finalthing.icon = set.iconStr;
                        finalthing.runeInfo = new UIRuneItemInfo();
                        finalthing.runeInfo.slotIndex = (int)slot;
                        finalthing.runeInfo.rating = 1;
                        finalthing.runeInfo.runeAttach = 1;
                        finalthing.runeInfo.frameRank = 1;
                        finalthing.runeInfo.level = 1;
                        ret.Add(finalthing);
                    }
                }
			}
			else
			{
				UIGameThingInfo thing = new UIGameThingInfo();
				thing.colorRank = item.colorRank;
				thing.isFragment = item.IsFragment;
				switch (item.categoryUI)
				{
				// A relic that is not a stone is still added, carrying only its color rank and
				// fragment flag.
				case UIInventoryItemCategory.Relics:
					{
						if(item.IsStone)
						{
							thing.itemType = UIItemType.Stone;
							thing.id = item.id;
							thing.icon = item.icon;
							thing.count = 1;
							string heroId = ItemMgr.GetStonesHeroId(item.HeroId);
							HeroDef hd = HeroMgr.GetDef(heroId);
							if(hd != null)
							{
								thing.unitType = hd.type;
								thing.icon = hd.portrait;
							}
						}
					}
					break;
				default:
					{
						thing.itemType = UIItemType.Item;
						thing.id = item.id;
						thing.count = 1;
						thing.icon = item.icon;
					}
					break;
				}
				ret.Add(thing);
			}
		}
	    return ret;
	}

    /// <summary>
    /// Instantiates the hero item prefab under root and configures it; returns null only when
    /// prefab is null, and returns the object unconfigured when it lacks the hero item component.
    /// </summary>
    public static GameObject CreateUIHeroItem(UIBattlePlayerHeroInfo h,GameObject prefab, GameObject root, bool isReserver, bool clickable, bool pressable, HeroItemStatus status, bool iconIs3D = false)
    {
        if(prefab == null)
        {
            return null;
        }
        // NGUITools.AddChild creates the copy as a child of root; the copy is then renamed to the
        // prefab's name.
        var itemObj = NGUITools.AddChild(root, prefab);
        itemObj.name = prefab.name;
        var item = itemObj.GetComponent<UIBattlePlayerHeroItem>();
        if(item != null)
        {
            item.iconIs3D = iconIs3D;
            item.SetInfo(h);
            item.SetIsReserve(isReserver);
            item.SetClickable(clickable);
            item.SetStatus(status);
            // Press handling is set up with InitPress before it is turned on; nothing
            // press-related is called when pressable is false.
            if(pressable)
            {
                item.InitPress();
                item.SetPressable(pressable);
            }
        }
        return itemObj;
    }
	/// <summary>
	/// Adds a stat row under root named after the prefab plus the stat name and returns its
	/// component, which is null when the prefab lacks one even though the child object was created.
	/// </summary>
	public static UIHeroStatEvolvedItem CreatHeroStatItem(UIHeroStatChangedEntry stat, Transform root, GameObject itemPrefab)
	{
        if(itemPrefab == null)
        {
            return null;
        }
        var itemObj = NGUITools.AddChild(root.gameObject, itemPrefab);
        itemObj.name = itemPrefab.name + stat.name;
        var item = itemObj.GetComponent<UIHeroStatEvolvedItem>();
        if(item != null)
        {
            item.SetInfo(stat,"UI_PLAIN_VALUE");
        }
        // The component, not the created GameObject, is returned, so the caller cannot reach a
        // created object that has no component.
        return item;
	}

	/// <summary>
	/// Same steps as the overload above, for a UIHeroStatEntry value.
	/// </summary>
	public static UIHeroStatEvolvedItem CreatHeroStatItem(UIHeroStatEntry stat, Transform root, GameObject itemPrefab)
	{
        if(itemPrefab == null)
        {
            return null;
        }
        var itemObj = NGUITools.AddChild(root.gameObject, itemPrefab);
		itemObj.name = itemPrefab.name + stat.name;
        var item = itemObj.GetComponent<UIHeroStatEvolvedItem>();
        if(item != null)
		{
			item.SetInfo(stat,"UI_PLAIN_VALUE");
        }
        return item;
	}

	/// <summary>
	/// Builds the panel for one ability slot of an owned hero; returns null when the hero's
	/// definition, the slot's ability id or its ability data is missing.
	/// </summary>
	public static UIHeroAbilityInfo CreatAbilityInfo(Hero hero,int slot)
	{
		var heroId = hero.info.id;
		var def = HeroMgr.GetDef(heroId);
		if(def == null)
			return null;

		var abilityId = def.ability[slot];
		if (string.IsNullOrEmpty(abilityId))
			return null;
		var aAbilityData = AbilityData.GetAbilityData(abilityId);
		if (aAbilityData == null)
			return null;
		var item = new UIHeroAbilityInfo();
		item.name = abilityId;
		item.icon = aAbilityData.Icon;
		item.displayName = aAbilityData.DisplayName;
		// slot indexes both the definition's ability list and the hero's ability levels, so they
		// must line up.
		item.level = hero.info.abilityLevels[slot];
		var aStats = new ArmyStats(hero.Stats);
		item.description = aAbilityData.Description;
        item.stats1 = "UI_CURRENT_LEVEL: " + AbilityLocalizationParser.LocalizeAbilityData(aAbilityData.Stats1, item.level, aStats);
        // The second stats line is worded with the next level's values while the first and third
        // use the current level.
        item.stats2 = "UI_CURRENT_LEVEL: " + AbilityLocalizationParser.LocalizeAbilityData(aAbilityData.Stats2, item.level + 1, aStats);
        item.stats3 = "UI_CURRENT_LEVEL: " + AbilityLocalizationParser.LocalizeAbilityData(aAbilityData.Stats3, item.level, aStats);
	    item.id = slot.ToString();

        
		if(item.IsLocked)
		{
			var unlock = HeroMgr.GetAbilityUnlockDef(slot);
			var color = HeroMgr.GetHeroColorInfo(unlock.color);
			item.unlockInfo = "UI_ABILITY_LOCK" + UIUtility.GetLocal(color.localTagRankName);
		}

		// No leveling entry for the next level means the ability is at its maximum level.
		var nextLevel = HeroMgr.GetAbilityLeveling(item.level + 1);
		if(nextLevel != null)
		{
			item.cost = nextLevel.GetApCost(slot);
			// Slot 0 is never upgradable; other slots need the hero's level above the ability
			// level, so a level-10 hero with a level-10 ability gets UI_UPGRADE_BY_HERO_LEVEL.
			if(slot == 0)  //UI_UPGRADE_DEFENSE
			{
				item.upgradable = false;
				item.unupgradableInfo = "UI_UPGRADE_DEFENSE";
			}
			else if(hero.info.level <= item.level)
			{
				item.upgradable = false;
				item.unupgradableInfo = "UI_UPGRADE_BY_HERO_LEVEL";
			}
			else
			{
				item.upgradable = true;
			}
		}
		else
		{
			item.upgradable = false;
			item.unupgradableInfo = "UI_MAX_LEVEL";
		}

		return item;
	}

	/// <summary>
	/// Builds a hero tooltip and overlays the current level, star, color rank and ability level
	/// from the player's own hero or from an alliance guardian.
	/// </summary>
	public static UIBattlePveHeroInfo GetHeroTips(string heroId, bool inAllianceView)
	{
        UIBattlePveHeroInfo info = SnapshotUtility.CreateHeroTipsInfo(heroId);
        HeroMgr hm = PlayerMgr.Instance.GetLocalPlayer().HeroMgr;
		Hero hero = null;

		// An empty user id means the hero belongs to the local player; otherwise the owner's name
		// and the guardian data are used.
		string userId = HeroMgr.GetUserIdFromHeroId(heroId);

        if (info != null)
        {
			if(string.IsNullOrEmpty(userId))
			{
				hero = hm.GetHero(heroId, false);
				if (hero != null && hero.info != null)
				{
					info.level = hero.info.level;
					info.starRating = hero.info.star;
					info.colorRank = hero.info.colorRank;
					info.ability.abilityLevel = hero.info.abilityLevels[1];
				}

			}
			else
			{
				info.ownerName = PlayerMgr.Instance.GetNameById(userId);
				// The alliance view reads the guardian's detail; other views read the hireable
				// guardian list.
				var guardian = inAllianceView? 
						AllianceMgr.Instance.GetGuardianHeroDetail(heroId) :
						AllianceMgr.Instance.GetHireableGuardian(heroId);
				if(guardian != null && guardian.hero != null)
				{	
					info.level = guardian.hero.level;
					info.starRating = guardian.hero.star;
					info.colorRank = guardian.hero.colorRank;
					info.ability.abilityLevel = guardian.hero.mainAbilityLv;
				}
			}
		}
		return info;
	}

	/// <summary>
	/// Returns null for an unknown level; otherwise lists the level's food and gem rewards, added
	/// even when their count is 0, followed by up to two items.
	/// </summary>
	public static IList<UIGameThingInfo> GetLevelUpRewards(int level)
	{
		var s = PlayerMgr.Instance.GetLevelStaticInfo(level);
		if(s == null)
			return null;
		var ret = new List<UIGameThingInfo>();
		
		var foodReward = new net.velmevel.proto.GameThingInfo();
		foodReward.count = s.foodReward;
		foodReward.thing = net.velmevel.proto.GameThing.GameFoodCurrency;
		UICombatReward g0 = new UICombatReward();
		// No player is passed, so the held-amount return value is not needed and is ignored.
		SnapshotUtility.GtToCombatReward(foodReward, g0, null,false);
		ret.Add(g0);

		var gemReward = new net.velmevel.proto.GameThingInfo();
		gemReward.count = s.gemReward;
		gemReward.thing = net.velmevel.proto.GameThing.GameGemCurrency;
		UICombatReward g1 = new UICombatReward();
		SnapshotUtility.GtToCombatReward(gemReward, g1, null,false);
		ret.Add(g1);

		// Each item entry is added only when the league or building for this level names an item.
		PvpLeagueInfo league = PvpMgr.GetLeageInfo(level);
		if(league != null && !string.IsNullOrEmpty(league.item))
		{
			var itemReward = new net.velmevel.proto.GameThingInfo();
			itemReward.thing = net.velmevel.proto.GameThing.GameItem;
			itemReward.count = 1;
			itemReward.key = league.item;
			UICombatReward g2 = new UICombatReward();
			SnapshotUtility.GtToCombatReward(itemReward, g2, null,false);
			ret.Add(g2);
		}

		ResBuildingInfo building = BuildingBehavior.GetBuildingInfo(level);
		if(building != null && !string.IsNullOrEmpty(building.item))
		{
			var itemReward = new net.velmevel.proto.GameThingInfo();
			itemReward.thing = net.velmevel.proto.GameThing.GameItem;
			itemReward.count = 1;
			itemReward.key = building.item;
			UICombatReward g3 = new UICombatReward();
			SnapshotUtility.GtToCombatReward(itemReward, g3, null,false);
			ret.Add(g3);
		}
		return ret;
	
	}

    /// <summary>
    /// Returns a tip about when a resource grows next; only food and PvP tickets are handled, and
    /// null is returned when the level info is missing or for other types with room left.
    /// </summary>
    public static UIResTipsInfo GetResRateTips(net.velmevel.proto.ResourceType resType)
	{
		Player player = PlayerMgr.Instance.GetLocalPlayer();
	    int now = OUtility.NowSecond;
		var upgradeInfo = PlayerMgr.Instance.GetLevelStaticInfo(player.level);
		if(upgradeInfo == null)
		{
			return null;
		}
        UIResTipsInfo ret = new UIResTipsInfo();
		int nextTime = now;
		int gainAmount = 0;
		// At or over the limit the tip is the full message, keyed by the upper-cased type name, so
		// ResFoodCurrency reads UI_RESOURCE_FULL_RESFOODCURRENCY; this check runs before the type
		// check.
		if(PlayerMgr.Instance.GetResourceLimit(resType) <= player.GetResource(resType)) 
		{
			//cannot gain
			ret.desc = UIUtility.GetLocal("UI_RESOURCE_FULL_" + resType.ToString().ToUpper());
			ret.needLoc = false;
			return ret;
		}

		if(resType == net.velmevel.proto.ResourceType.ResFoodCurrency)
		{
			// Time left is the cycle minus the time since the last production: a 300-second rate
			// with 120 seconds elapsed gives 180.
			nextTime = upgradeInfo.foodRate - (now - player.foodProductTime);
		gainAmount = upgradeInfo.foodAmount;
	} else if(resType == net.velmevel.proto.ResourceType.ResPvpTicket) {
			// When the config key is missing the cycle is 0, so the time left comes out zero or
			// negative.
			nextTime = GameCore.Configuration.GetInt("pvpTicket_add_cycle",0) - (now - player.pvpTicketProductTime);
			gainAmount = 1;
		}
		else
			return null;
		
		string nextTimeStr = OUtility.GetFriendlyTimeString(nextTime);
		// The localized text is formatted with the friendly time first and the gain amount second.
		ret.desc = string.Format(UIUtility.GetLocal("UI_RESOURCE_PROD_"+resType.ToString().ToUpper()),nextTimeStr,gainAmount);
		ret.needLoc = false;
		return ret;
	}
	
}
