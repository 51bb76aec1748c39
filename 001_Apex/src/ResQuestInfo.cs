/*
 * Turns one data-sheet row into a quest definition and answers simple questions about it.
 * ResQuestInfo.LoadFrom fills every field from named columns of the given tab and row, using a
 * neutral default whenever a cell is absent, and the Is* methods then test those fields.
 * ResQuestInfoComparer orders UIQuestItemInfo objects by their priority field for sorting.
 */
using System.Collections.Generic;
using net.velmevel.proto;

public class ResQuestInfoComparer : IComparer<UIQuestItemInfo> {
	/// <summary>
	/// Sorts ascending by priority: x at 3 and y at 5 gives -2, so x comes first, and equal
	/// priorities give 0.
	/// </summary>
	public int Compare(UIQuestItemInfo x, UIQuestItemInfo y) {
		return x.priority - y.priority;
	}
}

/// <summary>
/// Plain data holder for one quest; fields hold empty or NO_* values until LoadFrom runs, and the
/// five reward slots are kept as parallel thing, ID and count fields.
/// </summary>
public class ResQuestInfo {
	public string questID = string.Empty;
	public int priority;
	public QuestType questType = QuestType.QUEST_TYPE_INVALID;
	public bool showRemainTime;

	public GameEventType tempType = GameEventType.GAME_EVENT_TYPE_INVALID;
	public string	startTime;
	public string	endTime;

	public int requireCount;
	public int requireLevel;
	public string requireID;

	public GameThing rewardThing1;
	public string	rewardID1;
	public int rewardCount1;

	public GameThing rewardThing2;
	public string	rewardID2;
	public int rewardCount2;

	public GameThing rewardThing3;
	public string	rewardID3;
	public int rewardCount3;

	public GameThing rewardThing4;
	public string	rewardID4;
	public int rewardCount4;

	public GameThing rewardThing5;
	public string	rewardID5;
	public int rewardCount5;

	public QuestConditionType	conditionType = QuestConditionType.QUEST_CONDITION_INVALID;
	public string	conditionID;
	public int conditionCount;
	public string locTagName;
	public string locTagDesc;
	public string locTagDetailDesc;
	public string Icon;
	public string locTagObjective;
	public int frameColorRank;

	public string campaignLock;

	/// <summary>
	/// Each call overwrites every field, so reusing one object for another row carries nothing over
	/// from the previous row. Text cells default to empty, numbers to 0, reward things to
	/// GameThing.GameNone, and enum columns to their NO_* name before parsing.
	/// </summary>
	public void LoadFrom(Spreadsheet sheet, string tab, int row) {
		questID = sheet.GetValue(tab, "QuestID", row, string.Empty);
		priority = sheet.GetInt(tab, "Priority", row, 0);
		// The default here is the text "true", so a quest shows its remaining time unless the
		// sheet says otherwise.
		showRemainTime = GlobalConfig.Instance.GetBool(sheet.GetValue(tab, "ShowRemainTime", row, "true"));
		
		questType = GlobalConfig.ParseContainEnum<QuestType>(sheet.GetString(tab, "QuestType", row, "NO_QUEST_TYPE"));
		tempType = GlobalConfig.ParseContainEnum<GameEventType>(sheet.GetString(tab, "TempType", row, "NO_GAME_EVENT_TYPE"));
		startTime = sheet.GetValue (tab, "StartDate", row, string.Empty);
		endTime = sheet.GetValue (tab, "EndDate", row, string.Empty);

		requireLevel = sheet.GetInt (tab, "RequireLevel", row, 0);
		requireCount = sheet.GetInt(tab, "RequireCount", row, 0);
		
		requireID = sheet.GetValue(tab, "RequireID", row, string.Empty);		
		rewardThing1 = sheet.GetEnum<GameThing>(tab, "RewardThing1", row, GameThing.GameNone);
		rewardThing2 = sheet.GetEnum<GameThing>(tab, "RewardThing2", row, GameThing.GameNone);
		rewardThing3 = sheet.GetEnum<GameThing>(tab, "RewardThing3", row, GameThing.GameNone);
		rewardThing4 = sheet.GetEnum<GameThing>(tab, "RewardThing4", row, GameThing.GameNone);
		rewardThing5 = sheet.GetEnum<GameThing>(tab, "RewardThing5", row, GameThing.GameNone);
		
		rewardCount1 = sheet.GetInt(tab, "RewardCount1", row, 0);
		rewardCount2 = sheet.GetInt(tab, "RewardCount2", row, 0);
		rewardCount3 = sheet.GetInt(tab, "RewardCount3", row, 0);
		rewardCount4 = sheet.GetInt(tab, "RewardCount4", row, 0);
		rewardCount5 = sheet.GetInt(tab, "RewardCount5", row, 0);
		
		rewardID1 = sheet.GetValue(tab, "RewardID1", row, string.Empty);
		rewardID2 = sheet.GetValue(tab, "RewardID2", row, string.Empty);
		rewardID3 = sheet.GetValue(tab, "RewardID3", row, string.Empty);
		rewardID4 = sheet.GetValue(tab, "RewardID4", row, string.Empty);
		rewardID5 = sheet.GetValue(tab, "RewardID5", row, string.Empty);
		
		conditionType = GlobalConfig.ParseContainEnum<QuestConditionType>(sheet.GetString(tab, "ConditionType", row, "NO_QUEST_CONDITION"));		
		conditionID = sheet.GetValue(tab, "ConditionID", row, string.Empty);		
		conditionCount = sheet.GetInt(tab, "ConditionCount", row, 0);
		locTagName = sheet.GetValue(tab, "LocTagName", row, string.Empty);
		locTagDesc = sheet.GetValue(tab, "LocTagDescription", row, string.Empty);		
		locTagDetailDesc = sheet.GetValue(tab, "LocTagDetailDesc", row, string.Empty);
		locTagObjective = sheet.GetValue(tab, "LocTagObjective", row, string.Empty);
		Icon = sheet.GetValue(tab, "Icon", row, string.Empty);
		frameColorRank = sheet.GetInt(tab, "FrameColorRank", row, 0);
		campaignLock = sheet.GetValue(tab, "CampaignLock", row, string.Empty);
				
	}

	public bool IsTimeLimit() {
		// True only when both dates are non-empty; a quest with just a start or just an end date
		// counts as not time-limited.
		return !(string.IsNullOrEmpty(startTime) || string.IsNullOrEmpty(endTime));
	}

	public bool IsCampaignLock(){
		// Any non-empty CampaignLock cell marks the quest as locked; the value itself is not
		// checked here.
		return !string.IsNullOrEmpty(campaignLock);
		}
	public bool IsCondition() {
		return !(conditionType == QuestConditionType.QUEST_CONDITION_INVALID);
	}
}
