/*
 * Routes a boxed object to the typed writer for its type, using an integer key to choose which
 * one. The caller passes the key, the object and an open ProtoWriter. Serialize switches on the
 * key, casts the object to the one type that key stands for, and passes the object and the writer
 * to the matching Write overload. The method keeps no fields and no state between calls, so each
 * call stands alone and leaves behind only what the chosen overload wrote into the writer. Keys
 * run without gaps from 0 to 354, one per type, and the position in the sorted type names fixes
 * each number.
 */
using net.velmevel.proto;

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel 
{

      /// <summary>
      /// Writes value into dest by dispatching on key, and returns nothing. There is no default
      /// branch, so a key below 0 or above 354 matches no case: the call returns at once, writes
      /// nothing and raises nothing. No try or catch surrounds the cases, so any exception from a
      /// cast or from a Write overload reaches the caller unchanged. The method never flushes or
      /// closes dest; the writer stays with the caller, who can write more values to it or finish
      /// it afterwards.
      /// </summary>
      protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
      {
	    // The cases are ordered by the type names in alphabetical order, and each key is the
	    // position of its type in that order. Because the numbering is positional, adding a type
	    // between two names or renaming one would move every later key by one. A number that once
	    // reached one type would then reach another, so each key has to stay paired with the same
	    // type for encoded data to keep its meaning.
	    switch(key) 
	    {
		   // Every case follows one pattern. The cast fixes the static type, and that static type
		   // alone decides at compile time which Write overload runs, so key 0 always resolves to
		   // Write(AbilityBaseStat, ProtoWriter). If value holds an object that cannot be cast to
		   // that type, the cast throws InvalidCastException before anything is written. If the
		   // case's type is a value type and value is null, unboxing throws
		   // NullReferenceException. For a reference type, a null value passes through the cast
		   // and reaches Write as null.
		   case 0: Write((AbilityBaseStat)value, dest); break;
		   case 1: Write((AbilityBehaviorType)value, dest); break;
		   case 2: Write((AbilityBuffStat)value, dest); break;
		   case 3: Write((AbilityBuffTriggerAction)value, dest); break;
		   case 4: Write((AbilityBuffTriggerType)value, dest); break;
		   case 5: Write((AbilityDamageType)value, dest); break;
		   case 6: Write((AbilityDeathType)value, dest); break;
		   case 7: Write((AbilityDeployTargetLoc)value, dest); break;
		   case 8: Write((AbilityGrowthStat)value, dest); break;
		   case 9: Write((AbilityPayloadAction)value, dest); break;
		   case 10: Write((AbilityPayloadBehaviorType)value, dest); break;
		   case 11: Write((AbilityPayloadDeliveryType)value, dest); break;
		   case 12: Write((AbilityPayloadType)value, dest); break;
		   case 13: Write((AbilitySlot)value, dest); break;
		   case 14: Write((AbilityStatModType)value, dest); break;
		   case 15: Write((AbilityTargetPoint)value, dest); break;
		   case 16: Write((AbilityTargetShape)value, dest); break;
		   case 17: Write((AbilityTargetType)value, dest); break;
		   // Keys 18 through 39 hold the names that start with Alliance, from
		   // AllianceApplicationInfo to AllianceType. The key alone picks the cast, so an
		   // AllianceBrief object must come with key 19. Sent with key 18, the same object goes to
		   // the AllianceApplicationInfo cast instead and fails there, unless one type can be cast
		   // to the other.
		   case 18: Write((AllianceApplicationInfo)value, dest); break;
		   case 19: Write((AllianceBrief)value, dest); break;
		   case 20: Write((AllianceDataBlob)value, dest); break;
		   case 21: Write((AllianceDetail)value, dest); break;
		   case 22: Write((AllianceEvent)value, dest); break;
		   case 23: Write((AllianceGuardian)value, dest); break;
		   case 24: Write((AllianceGuardianHireHistory)value, dest); break;
		   case 25: Write((AllianceGuardianHireRecord)value, dest); break;
		   case 26: Write((AllianceGuardianInfo)value, dest); break;
		   case 27: Write((AllianceGuardiansDetail)value, dest); break;
		   case 28: Write((AllianceMember)value, dest); break;
		   case 29: Write((AlliancePosition)value, dest); break;
		   case 30: Write((AllianceRaidsChapter)value, dest); break;
		   case 31: Write((AllianceRaidsChapterBrief)value, dest); break;
		   case 32: Write((AllianceRaidsContribution)value, dest); break;
		   case 33: Write((AllianceRaidsHero)value, dest); break;
		   case 34: Write((AllianceRaidsRecord)value, dest); break;
		   case 35: Write((AllianceRaidsRequestQueue)value, dest); break;
		   case 36: Write((AllianceRaidsRequestQueueInfo)value, dest); break;
		   case 37: Write((AllianceRaidsState)value, dest); break;
		   case 38: Write((AllianceRaidsTry)value, dest); break;
		   case 39: Write((AllianceType)value, dest); break;
		   // Keys 40 through 47 are the Battle names. BattleDataBlob at 40 comes first because the
		   // sort compares the whole name, and D sorts before H, I, M, S and T. Key 48, BiLog,
		   // follows them because i sorts after a. That places the lone BiLog apart from MsgBiLog
		   // at 176, which has its own key and its own cast.
		   case 40: Write((BattleDataBlob)value, dest); break;
		   case 41: Write((BattleHero)value, dest); break;
		   case 42: Write((BattleInfo)value, dest); break;
		   case 43: Write((BattleInfoPlayer)value, dest); break;
		   case 44: Write((BattleMode)value, dest); break;
		   case 45: Write((BattleState)value, dest); break;
		   case 46: Write((BattleTeamHero)value, dest); break;
		   case 47: Write((BattleTeamType)value, dest); break;
		   case 48: Write((BiLog)value, dest); break;
		   case 49: Write((Broadcast)value, dest); break;
		   case 50: Write((BuildingGatherInfo)value, dest); break;
		   case 51: Write((BuildingInfo)value, dest); break;
		   case 52: Write((BuildingType)value, dest); break;
		   case 53: Write((CampaignDifficulty)value, dest); break;
		   case 54: Write((CampaignRecord)value, dest); break;
		   case 55: Write((CampaignTriggerRecord)value, dest); break;
		   case 56: Write((ClientErrorType)value, dest); break;
		   // Keys 57 through 78 are the CombatCommand names. As a worked case, key 72 casts value
		   // to CombatCommandArmyTakeDamage and writes it through that type's overload. The same
		   // object sent with key 73 would meet the CombatCommandArmyTakeLifeSteal cast instead.
		   // Neighbouring keys here name very similar types, so an off-by-one key may reach a type
		   // of the same general shape and still fail the cast.
		   case 57: Write((CombatCommandArmyAbility)value, dest); break;
		   case 58: Write((CombatCommandArmyDie)value, dest); break;
		   case 59: Write((CombatCommandArmyDisableProcPayload)value, dest); break;
		   case 60: Write((CombatCommandArmyEnableProcPayload)value, dest); break;
		   case 61: Write((CombatCommandArmyFireProjectile)value, dest); break;
		   case 62: Write((CombatCommandArmyMarch)value, dest); break;
		   case 63: Write((CombatCommandArmyMovePath)value, dest); break;
		   case 64: Write((CombatCommandArmyMovePoint)value, dest); break;
		   case 65: Write((CombatCommandArmyMoveTarget)value, dest); break;
		   case 66: Write((CombatCommandArmyRemoveBuff)value, dest); break;
		   case 67: Write((CombatCommandArmyRemoveEnergy)value, dest); break;
		   case 68: Write((CombatCommandArmySetTarget)value, dest); break;
		   case 69: Write((CombatCommandArmySpawn)value, dest); break;
		   case 70: Write((CombatCommandArmyStun)value, dest); break;
		   case 71: Write((CombatCommandArmyTakeBuff)value, dest); break;
		   case 72: Write((CombatCommandArmyTakeDamage)value, dest); break;
		   case 73: Write((CombatCommandArmyTakeLifeSteal)value, dest); break;
		   case 74: Write((CombatCommandArmyTeleportPoint)value, dest); break;
		   case 75: Write((CombatCommandArmyVictory)value, dest); break;
		   // CombatCommandBody at 76 and CombatCommandHeader at 77 come after all the
		   // CombatCommandArmy names because B and H sort after A. CombatCommandId at 78 closes
		   // the run. Each is dispatched separately, and nothing in this method joins a header and
		   // a body into one write.
		   case 76: Write((CombatCommandBody)value, dest); break;
		   case 77: Write((CombatCommandHeader)value, dest); break;
		   case 78: Write((CombatCommandId)value, dest); break;
		   case 79: Write((CombatHeroState)value, dest); break;
		   case 80: Write((CombatHeroStatus)value, dest); break;
		   case 81: Write((CombatOpponentInfo)value, dest); break;
		   case 82: Write((CombatPairType)value, dest); break;
		   case 83: Write((CombatPvpEndPlayerData)value, dest); break;
		   case 84: Write((CombatPvpRatingNty)value, dest); break;
		   case 85: Write((CombatRealmResult)value, dest); break;
		   case 86: Write((CombatResult)value, dest); break;
		   case 87: Write((Crusader)value, dest); break;
		   case 88: Write((CrusaderChest)value, dest); break;
		   case 89: Write((CrusaderHero)value, dest); break;
		   case 90: Write((CrusaderLevel)value, dest); break;
		   case 91: Write((CrusaderLootRecord)value, dest); break;
		   case 92: Write((DataHeader)value, dest); break;
		   case 93: Write((DataRow)value, dest); break;
		   case 94: Write((DataSpreadsheet)value, dest); break;
		   case 95: Write((DefenderInfo)value, dest); break;
		   case 96: Write((Dungeon)value, dest); break;
		   case 97: Write((ErrorCode)value, dest); break;
		   case 98: Write((EventInfo)value, dest); break;
		   case 99: Write((EventRewardRecord)value, dest); break;
		   case 100: Write((EventStartType)value, dest); break;
		   case 101: Write((FlankBonus)value, dest); break;
		   case 102: Write((FreeChestInfo)value, dest); break;
		   case 103: Write((FreeChestSnapshot)value, dest); break;
		   case 104: Write((GameAdmin)value, dest); break;
		   case 105: Write((GameDataSync)value, dest); break;
		   case 106: Write((GameDate)value, dest); break;
		   case 107: Write((GameEventType)value, dest); break;
		   case 108: Write((GameMode)value, dest); break;
		   case 109: Write((GameThing)value, dest); break;
		   case 110: Write((GameThingInfo)value, dest); break;
		   case 111: Write((HeroExpSource)value, dest); break;
		   case 112: Write((HeroGetExpSourceType)value, dest); break;
		   // Key 113 reaches HeroInfo, while key 225 reaches MsgHeroInfo. The two names differ
		   // only by their prefix, so the key decides which one is written, not any match of
		   // names. Swapping the two keys makes the cast throw unless one type can be cast to the
		   // other.
		   case 113: Write((HeroInfo)value, dest); break;
		   case 114: Write((HeroIngredient)value, dest); break;
		   case 115: Write((HeroPowerInfo)value, dest); break;
		   case 116: Write((HeroPropertyTest)value, dest); break;
		   case 117: Write((HeroState)value, dest); break;
		   case 118: Write((HeroTest)value, dest); break;
		   case 119: Write((IdNameMapping)value, dest); break;
		   case 120: Write((KeyLootRecord)value, dest); break;
		   case 121: Write((LeagueType)value, dest); break;
		   case 122: Write((Limitations)value, dest); break;
		   case 123: Write((LootType)value, dest); break;
		   case 124: Write((Mail)value, dest); break;
		   case 125: Write((Mailbox)value, dest); break;
		   case 126: Write((MailOp)value, dest); break;
		   case 127: Write((MatchRecord)value, dest); break;
		   // Keys 128 through 133 cover MemArmoryMgr, MemBattleTeam, MemHero, MemHeroMgr,
		   // MenArmoryItem and MenUnitEquipInfo. The sort compares letter by letter, so every Mem
		   // name comes before every Men name because m sorts before n. MemHero at 130 also
		   // precedes MemHeroMgr at 131, since a name that is a prefix of another sorts first.
		   case 128: Write((MemArmoryMgr)value, dest); break;
		   case 129: Write((MemBattleTeam)value, dest); break;
		   case 130: Write((MemHero)value, dest); break;
		   case 131: Write((MemHeroMgr)value, dest); break;
		   case 132: Write((MenArmoryItem)value, dest); break;
		   case 133: Write((MenUnitEquipInfo)value, dest); break;
		   case 134: Write((MessageAsset)value, dest); break;
		   case 135: Write((MessageBody)value, dest); break;
		   case 136: Write((MessageHeader)value, dest); break;
		   case 137: Write((MessageId)value, dest); break;
		   case 138: Write((MessageVersion)value, dest); break;
		   case 139: Write((MonthlyPackage)value, dest); break;
		   // Keys 140 through 307 form the largest run, every name starting with Msg, in sorted
		   // order from MsgAllianceApplicationOpReq to MsgUserUpdateAccountInfoReq. Req and Rsp
		   // pairs usually sit side by side, for example 145 and 146 for MsgAllianceCreateReq and
		   // MsgAllianceCreateRsp. Each is still its own type with its own key, so a response sent
		   // with its request's key goes to the wrong cast.
		   case 140: Write((MsgAllianceApplicationOpReq)value, dest); break;
		   case 141: Write((MsgAllianceApplicationOpRsp)value, dest); break;
		   case 142: Write((MsgAllianceApplicationsRsp)value, dest); break;
		   case 143: Write((MsgAllianceChangeSettingReq)value, dest); break;
		   case 144: Write((MsgAllianceChangeSettingRsp)value, dest); break;
		   case 145: Write((MsgAllianceCreateReq)value, dest); break;
		   case 146: Write((MsgAllianceCreateRsp)value, dest); break;
		   case 147: Write((MsgAllianceDetailRsp)value, dest); break;
		   case 148: Write((MsgAllianceFindReq)value, dest); break;
		   case 149: Write((MsgAllianceFindRsp)value, dest); break;
		   case 150: Write((MsgAllianceGroupMailReq)value, dest); break;
		   case 151: Write((MsgAllianceGuardianDispatchReq)value, dest); break;
		   case 152: Write((MsgAllianceGuardianDispatchRsp)value, dest); break;
		   case 153: Write((MsgAllianceGuardianRecallReq)value, dest); break;
		   case 154: Write((MsgAllianceGuardianRecallRsp)value, dest); break;
		   case 155: Write((MsgAllianceGuardiansHireableReq)value, dest); break;
		   case 156: Write((MsgAllianceGuardiansHireableRsp)value, dest); break;
		   case 157: Write((MsgAllianceGuardiansRsp)value, dest); break;
		   case 158: Write((MsgAllianceJoinReq)value, dest); break;
		   case 159: Write((MsgAllianceJoinRsp)value, dest); break;
		   case 160: Write((MsgAllianceKickReq)value, dest); break;
		   case 161: Write((MsgAllianceKickRsp)value, dest); break;
		   case 162: Write((MsgAllianceListRsp)value, dest); break;
		   case 163: Write((MsgAllianceRaidsBriefRsp)value, dest); break;
		   case 164: Write((MsgAllianceRaidsChapterDetailReq)value, dest); break;
		   case 165: Write((MsgAllianceRaidsChapterDetailRsp)value, dest); break;
		   case 166: Write((MsgAllianceRaidsChapterResetReq)value, dest); break;
		   case 167: Write((MsgAllianceRaidsChapterResetRsp)value, dest); break;
		   case 168: Write((MsgAllianceRaidsLootDetailReq)value, dest); break;
		   case 169: Write((MsgAllianceRaidsLootDetailRsp)value, dest); break;
		   case 170: Write((MsgAllianceRaidsLootRequestReq)value, dest); break;
		   case 171: Write((MsgAllianceRaidsLootRequestRsp)value, dest); break;
		   case 172: Write((MsgAllianceRepositionReq)value, dest); break;
		   case 173: Write((MsgAllianceRepositionRsp)value, dest); break;
		   case 174: Write((MsgAllianceWithdrawReq)value, dest); break;
		   case 175: Write((MsgAllianceWithdrawRsp)value, dest); break;
		   case 176: Write((MsgBiLog)value, dest); break;
		   case 177: Write((MsgCampaignRaidReq)value, dest); break;
		   case 178: Write((MsgCampaignRaidRsp)value, dest); break;
		   case 179: Write((MsgCampaignTrigger)value, dest); break;
		   case 180: Write((MsgChangeShootingTowerReq)value, dest); break;
		   case 181: Write((MsgChangeWorldChannelReq)value, dest); break;
		   case 182: Write((MsgChangeWorldChannelRsp)value, dest); break;
		   case 183: Write((MsgChestKeyPurchaseReq)value, dest); break;
		   case 184: Write((MsgClientError)value, dest); break;
		   case 185: Write((MsgCombatBattleListReq)value, dest); break;
		   case 186: Write((MsgCombatBattleListRsp)value, dest); break;
		   // MsgCombatCommand at 187, MsgCombatCommandSet at 188 and MsgCombatCommandSetHeader at
		   // 189 are three separate types with three keys. Each prefix sorts before the longer
		   // name that extends it, which keeps them in that order. This method writes one object
		   // per call, under exactly one of these keys.
		   case 187: Write((MsgCombatCommand)value, dest); break;
		   case 188: Write((MsgCombatCommandSet)value, dest); break;
		   case 189: Write((MsgCombatCommandSetHeader)value, dest); break;
		   case 190: Write((MsgCombatEndReq)value, dest); break;
		   case 191: Write((MsgCombatEndRsp)value, dest); break;
		   case 192: Write((MsgCombatInitReq)value, dest); break;
		   case 193: Write((MsgCombatInitRsp)value, dest); break;
		   case 194: Write((MsgCombatOpponentListReq)value, dest); break;
		   case 195: Write((MsgCombatOpponentListRsp)value, dest); break;
		   case 196: Write((MsgCombatReplayReq)value, dest); break;
		   case 197: Write((MsgCombatReplayRsp)value, dest); break;
		   case 198: Write((MsgCombatReplaySummaryReq)value, dest); break;
		   case 199: Write((MsgCombatReplaySummaryRsp)value, dest); break;
		   case 200: Write((MsgCombatStartReq)value, dest); break;
		   case 201: Write((MsgCombatStartRsp)value, dest); break;
		   case 202: Write((MsgCombatSurrenderReq)value, dest); break;
		   case 203: Write((MsgCombineItemReq)value, dest); break;
		   case 204: Write((MsgCrusaderChestOpenReq)value, dest); break;
		   case 205: Write((MsgCrusaderNty)value, dest); break;
		   case 206: Write((MsgCrusaderRestartReq)value, dest); break;
		   case 207: Write((MsgDailyRewardReq)value, dest); break;
		   case 208: Write((MsgDailyRewardRsp)value, dest); break;
		   case 209: Write((MsgDefenderTeamNty)value, dest); break;
		   case 210: Write((MsgDungeonNty)value, dest); break;
		   case 211: Write((MsgDungeonQueryReq)value, dest); break;
		   case 212: Write((MsgEventDataReq)value, dest); break;
		   case 213: Write((MsgEventDataRsp)value, dest); break;
		   case 214: Write((MsgExceptionRsp)value, dest); break;
		   case 215: Write((MsgFortuneTellerDoRewardReq)value, dest); break;
		   case 216: Write((MsgFortuneTellerDoRewardRsp)value, dest); break;
		   case 217: Write((MsgFortuneTellerInfoReq)value, dest); break;
		   case 218: Write((MsgFortuneTellerInfoRsp)value, dest); break;
		   case 219: Write((MsgGameDataUpdateNty)value, dest); break;
		   case 220: Write((MsgHeroChangeRuneReq)value, dest); break;
		   case 221: Write((MsgHeroColorRankReq)value, dest); break;
		   case 222: Write((MsgHeroGetExpReq)value, dest); break;
		   case 223: Write((MsgHeroImproveColorRankReq)value, dest); break;
		   case 224: Write((MsgHeroImproveStarReq)value, dest); break;
		   case 225: Write((MsgHeroInfo)value, dest); break;
		   case 226: Write((MsgHeroLevelAbilityReq)value, dest); break;
		   case 227: Write((MsgHeroPowerChangedNty)value, dest); break;
		   case 228: Write((MsgHeroSummonReq)value, dest); break;
		   case 229: Write((MsgIdNameMappingReq)value, dest); break;
		   case 230: Write((MsgIdNameMappingRsp)value, dest); break;
		   case 231: Write((MsgItemUpdate)value, dest); break;
		   case 232: Write((MsgLessonInfo)value, dest); break;
		   case 233: Write((MsgMailListRsp)value, dest); break;
		   case 234: Write((MsgMailOpReq)value, dest); break;
		   case 235: Write((MsgMailOpRsp)value, dest); break;
		   case 236: Write((MsgMailSendReq)value, dest); break;
		   case 237: Write((MsgManorBuildCancelReq)value, dest); break;
		   case 238: Write((MsgManorBuildCancelRsp)value, dest); break;
		   case 239: Write((MsgManorBuildCompleteReq)value, dest); break;
		   case 240: Write((MsgManorBuildingInfoNty)value, dest); break;
		   case 241: Write((MsgManorBuildReq)value, dest); break;
		   case 242: Write((MsgManorEnterRsp)value, dest); break;
		   case 243: Write((MsgManorGatherReq)value, dest); break;
		   case 244: Write((MsgManorGatherRsp)value, dest); break;
		   case 245: Write((MsgOpenChestReq)value, dest); break;
		   case 246: Write((MsgOpenChestRsp)value, dest); break;
		   case 247: Write((MsgPlayerBehaviourInfoRsp)value, dest); break;
		   case 248: Write((MsgPlayerBuffNty)value, dest); break;
		   case 249: Write((MsgPlayerChangeGameModeReq)value, dest); break;
		   case 250: Write((MsgPlayerChangeGameModeRsp)value, dest); break;
		   case 251: Write((MsgPlayerDataReq)value, dest); break;
		   case 252: Write((MsgPlayerDataRsp)value, dest); break;
		   case 253: Write((MsgPlayerPushEventNty)value, dest); break;
		   case 254: Write((MsgPlayerSetNameReq)value, dest); break;
		   case 255: Write((MsgPlayerSetNameRsp)value, dest); break;
		   case 256: Write((MsgPlayerUpdateIconReq)value, dest); break;
		   case 257: Write((MsgPlayerUpdateIconRsp)value, dest); break;
		   case 258: Write((MsgPlayerUpdateTimeZoneReq)value, dest); break;
		   case 259: Write((MsgPlayerUpdateTimeZoneRsp)value, dest); break;
		   case 260: Write((MsgPreCalcResponse)value, dest); break;
		   case 261: Write((MsgPremiumShopBuyReq)value, dest); break;
		   case 262: Write((MsgPremiumShopBuyRsp)value, dest); break;
		   case 263: Write((MsgPremiumShopConfirmReq)value, dest); break;
		   case 264: Write((MsgPremiumShopPreBuyReq)value, dest); break;
		   case 265: Write((MsgPremiumShopUpdateRsp)value, dest); break;
		   // MsgProto at 266 and MsgSet at 289 take part in the sort like every other name. This
		   // method gives them no special handling: each is cast and passed to its own Write
		   // overload, the same as any other case.
		   case 266: Write((MsgProto)value, dest); break;
		   case 267: Write((MsgPveResetReq)value, dest); break;
		   case 268: Write((MsgPvpHistoryRsp)value, dest); break;
		   case 269: Write((MsgPvpLeaderBoardRsp)value, dest); break;
		   case 270: Write((MsgPvpLevelChangedNty)value, dest); break;
		   case 271: Write((MsgPvpRefillReq)value, dest); break;
		   case 272: Write((MsgPvpRefillRsp)value, dest); break;
		   case 273: Write((MsgPvpRobotReq)value, dest); break;
		   case 274: Write((MsgPvpRobotRsp)value, dest); break;
		   case 275: Write((MsgQueryUserInfoBySnsReq)value, dest); break;
		   case 276: Write((MsgQueryUserInfoBySnsRsp)value, dest); break;
		   case 277: Write((MsgQuestCommitReq)value, dest); break;
		   case 278: Write((MsgQuestCompleteReq)value, dest); break;
		   case 279: Write((MsgQuestUpdateReq)value, dest); break;
		   case 280: Write((MsgQuestUpdateRsp)value, dest); break;
		   case 281: Write((MsgRolResetReq)value, dest); break;
		   case 282: Write((MsgRtmInfoRsp)value, dest); break;
		   case 283: Write((MsgRunePowerUpReq)value, dest); break;
		   case 284: Write((MsgRunePowerUpRsp)value, dest); break;
		   case 285: Write((MsgRuneUpdate)value, dest); break;
		   case 286: Write((MsgSaveBattleTeamReq)value, dest); break;
		   case 287: Write((MsgSaveDefenderTeamReq)value, dest); break;
		   case 288: Write((MsgSellItemReq)value, dest); break;
		   case 289: Write((MsgSet)value, dest); break;
		   case 290: Write((MsgSimpleTestReq)value, dest); break;
		   case 291: Write((MsgSimpleTestRsp)value, dest); break;
		   case 292: Write((MsgStoreBuyReq)value, dest); break;
		   case 293: Write((MsgStoreBuyRsp)value, dest); break;
		   case 294: Write((MsgStoreRefreshReq)value, dest); break;
		   case 295: Write((MsgStoreRefreshRsp)value, dest); break;
		   case 296: Write((MsgStoreUpdateReq)value, dest); break;
		   case 297: Write((MsgStoreUpdateRsp)value, dest); break;
		   case 298: Write((MsgTournamentCreateReq)value, dest); break;
		   case 299: Write((MsgTournamentJoinReq)value, dest); break;
		   case 300: Write((MsgTournamentQueryReq)value, dest); break;
		   case 301: Write((MsgTournamentQueryRsp)value, dest); break;
		   case 302: Write((MsgTournamentStageReq)value, dest); break;
		   case 303: Write((MsgTutorialLessonComplete)value, dest); break;
		   case 304: Write((MsgTutorialLessonUpdate)value, dest); break;
		   case 305: Write((MsgTutorialReset)value, dest); break;
		   case 306: Write((MsgUserOptionSettings)value, dest); break;
		   case 307: Write((MsgUserUpdateAccountInfoReq)value, dest); break;
		   // MsgVector3 at 308 is the last of the Msg run, and ODate at 309 follows it because O
		   // sorts after M. From here on, keys 309 through 354 run through the remaining letters,
		   // P, Q, R, S, T and U.
		   case 308: Write((MsgVector3)value, dest); break;
		   case 309: Write((ODate)value, dest); break;
		   case 310: Write((PlayerBehaviourInfo)value, dest); break;
		   case 311: Write((PlayerBuffItem)value, dest); break;
		   case 312: Write((PlayerBuffs)value, dest); break;
		   case 313: Write((PlayerBuffType)value, dest); break;
		   case 314: Write((PlayerDataType)value, dest); break;
		   case 315: Write((PremiumBuyInfo)value, dest); break;
		   case 316: Write((PremiumRecord)value, dest); break;
		   case 317: Write((PropertyItem)value, dest); break;
		   case 318: Write((ProxyDefHero)value, dest); break;
		   case 319: Write((PushEvent)value, dest); break;
		   case 320: Write((PushEventType)value, dest); break;
		   case 321: Write((PvpInfo)value, dest); break;
		   case 322: Write((PvpLeaderBoardEntry)value, dest); break;
		   case 323: Write((QuestConditionType)value, dest); break;
		   case 324: Write((QuestHistoryNode)value, dest); break;
		   case 325: Write((QuestNode)value, dest); break;
		   case 326: Write((QuestStateType)value, dest); break;
		   case 327: Write((QuestType)value, dest); break;
		   case 328: Write((RealmMode)value, dest); break;
		   case 329: Write((ReplayMode)value, dest); break;
		   case 330: Write((ResourceType)value, dest); break;
		   case 331: Write((ResultHero)value, dest); break;
		   case 332: Write((RtmMType)value, dest); break;
		   case 333: Write((RtmOType)value, dest); break;
		   case 334: Write((Rune)value, dest); break;
		   case 335: Write((RuneAttr)value, dest); break;
		   case 336: Write((RuneSlot)value, dest); break;
		   case 337: Write((RuntimeEnv)value, dest); break;
		   case 338: Write((SessionDataBlob)value, dest); break;
		   case 339: Write((ShootingTower)value, dest); break;
		   case 340: Write((ShopStockType)value, dest); break;
		   case 341: Write((SNSPlatform)value, dest); break;
		   // ShopStockType at 340 comes before SNSPlatform at 341 because the ordering ignores
		   // letter case. Comparing sh with sn puts h first, while ordering by character code
		   // would have put the capital N ahead of the lowercase h. The same case-blind rule
		   // governs the whole table, so any new name has to be placed by it to find its key.
		   case 342: Write((Store)value, dest); break;
		   case 343: Write((StoreGoods)value, dest); break;
		   case 344: Write((Team)value, dest); break;
		   case 345: Write((Tournament)value, dest); break;
		   case 346: Write((TournamentParticipant)value, dest); break;
		   case 347: Write((TournamentSit)value, dest); break;
		   case 348: Write((TutorialInfo)value, dest); break;
		   case 349: Write((TutorialLesson)value, dest); break;
		   case 350: Write((UnitEquipType)value, dest); break;
		   case 351: Write((UnitType)value, dest); break;
		   case 352: Write((UserDataBlob)value, dest); break;
		   case 353: Write((UserSetting)value, dest); break;
		   // Key 354 is the highest key. A key of 355 or more, like a negative key, finds no case
		   // and leaves dest untouched. The method has no return value, so it gives the caller no
		   // signal that nothing was written.
		   case 354: Write((UserSettings)value, dest); break;
	    }
      }
}
