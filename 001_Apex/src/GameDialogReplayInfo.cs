/*
 * UIReplayInfo is built from a match record, with UIReplayPlayerInfo copying each side's player
 * fields. GameDialogReplayInfo shows a victory or defeat banner plus both players' panels. Its
 * replay button hands the info to replayCallback and then closes the dialog. InitButtons,
 * OnButtonCloseClick and SetContent are virtual, so a subclass can add buttons or fields.
 */
using net.velmevel.proto;
using System;
using UnityEngine;

public class UIReplayPlayerInfo
{
	public string name;

	public string icon;

	public string alliance;

	public int level;

	public int power;

	public int rating;

	public int ratingChange;

	/// <summary>
	/// Copies only fields whose Specified flag is set; unset ones stay null for strings and 0 for
	/// numbers.
	/// </summary>
	public UIReplayPlayerInfo(BattleInfoPlayer player)
	{
		if (player.nameSpecified)
		{
			this.name = player.name;
		}
		if (player.iconSpecified)
		{
			this.icon = player.icon;
		}
		if (player.allianceSpecified)
		{
			this.alliance = player.alliance;
		}
		if (player.levelSpecified)
		{
			this.level = player.level;
		}
		if (player.powerSpecified)
		{
			this.power = player.power;
		}
		if (player.ratingSpecified)
		{
			this.rating = player.rating;
		}
		if (player.ratingChangeSpecified)
		{
			this.ratingChange = player.ratingChange;
		}
	}

	/// <summary>
	/// Leaves every field at its default, for callers that fill it by hand.
	/// </summary>
	public UIReplayPlayerInfo()
	{
	}
}
public class UIReplayInfo
{
	public string userId;

	public string opponentUserId;

	public string revengeId;

	public long battleId;

	public BattleMode mode;

	public CombatResult result;

	public int score;

	public long battleEndTime;

	public UIReplayPlayerInfo attacker;

	public UIReplayPlayerInfo defender;

	public bool hasBeenRevenged;

	/// <summary>
	/// Defaults to true; the record-based constructor leaves it unchanged.
	/// </summary>
	public bool isDefender = true;

	/// <summary>
	/// Each callback starts as an empty delegate so it can be called without a null check; the
	/// replay button still checks, since a caller can assign null.
	/// </summary>
	public Action<UIReplayInfo> shareCallback = delegate(UIReplayInfo a)
	{
	};

	public Action<UIReplayInfo> statsCallback = delegate(UIReplayInfo a)
	{
	};

	public Action<UIReplayInfo> revengeCallback = delegate(UIReplayInfo a)
	{
	};

	public Action<UIReplayInfo> replayCallback = delegate(UIReplayInfo a)
	{
	};

	/// <summary>
	/// Copies the record's fields one to one; usrId is stored as given and not compared with the
	/// attacker or defender.
	/// </summary>
	public UIReplayInfo(string usrId, MatchRecord battleRecord)
	{
		this.userId = usrId;
		this.opponentUserId = battleRecord.opponentId;
		this.revengeId = battleRecord.revengeId;
		this.battleId = battleRecord.battleId;
		this.mode = battleRecord.mode;
		this.result = battleRecord.result;
		this.score = battleRecord.score;
		this.battleEndTime = battleRecord.endTime;
		this.attacker = new UIReplayPlayerInfo(battleRecord.attacker);
		this.defender = new UIReplayPlayerInfo(battleRecord.defender);
		this.hasBeenRevenged = battleRecord.hasBeenRevenged;
	}

	public UIReplayInfo()
	{
	}

	/// <summary>
	/// Only CombatResult_Victory yields true; every other result value is false.
	/// </summary>
	public bool IsVictory
	{
		get
		{
			return this.result == CombatResult.CombatResult_Victory;
		}
	}
}
public class GameDialogReplayInfo : MonoBehaviour, IGameDialog
{
	public UIButton buttonReplay;

	public UIButton buttonClose;

	public Transform rootVictory;

	public Transform rootDefeat;

	public GameDialogReplayInfo.UIPanelPlayer attacker;

	public GameDialogReplayInfo.UIPanelPlayer defender;

	protected UIReplayInfo m_info;

	private void Start()
	{
		this.InitButtons();
	}

	protected virtual void InitButtons()
	{
		if (this.buttonClose != null)
		{
			EventDelegate.Add(this.buttonClose.onClick, new EventDelegate.Callback(this.OnButtonCloseClick));
		}
		if (this.buttonReplay != null)
		{
			EventDelegate.Add(this.buttonReplay.onClick, new EventDelegate.Callback(this.OnButtonReplayClick));
		}
	}

	protected virtual void OnButtonCloseClick()
	{
		GameUI.CloseDialog("ID_REPLAY");
	}

	private void OnButtonReplayClick()
	{
		if (this.m_info == null || this.m_info.replayCallback == null)
		{
			return;
		}
		// The callback runs before the dialog closes; a missing info or callback leaves the dialog
		// open.
		this.m_info.replayCallback(this.m_info);
		this.OnButtonCloseClick();
	}

	protected virtual void SetContent()
	{
		if (this.m_info == null)
		{
			return;
		}
		// Exactly one banner is active, and any result other than victory shows the defeat banner.
		bool isVictory = this.m_info.result == CombatResult.CombatResult_Victory;
		if (this.rootVictory != null)
		{
			NGUITools.SetActive(this.rootVictory.gameObject, isVictory);
		}
		if (this.rootDefeat != null)
		{
			NGUITools.SetActive(this.rootDefeat.gameObject, !isVictory);
		}
		this.SetPlayerInfo(this.attacker, this.m_info.attacker);
		this.SetPlayerInfo(this.defender, this.m_info.defender);
	}

	private void SetPlayerInfo(GameDialogReplayInfo.UIPanelPlayer panel, UIReplayPlayerInfo info)
	{
		if (panel == null || info == null)
		{
			return;
		}
		if (panel.labelName != null)
		{
			panel.labelName.text = info.name;
		}
		if (panel.labelLevel != null)
		{
			// Level 12 shows as "Lv 12".
			panel.labelLevel.text = "Lv " + info.level;
		}
		if (panel.icon != null)
		{
			UIUtility.SetImage(panel.icon, info.icon, null);
		}
		if (panel.labelPower != null)
		{
			panel.labelPower.text = info.power.ToString();
		}
		if (panel.labelRating != null)
		{
			panel.labelRating.text = info.rating.ToString();
		}
		if (panel.labelRatingChange != null)
		{
			// Non-negative changes gain a plus sign and negatives keep their minus: 15 becomes
			// +15, 0 becomes +0, and -7 stays -7.
			panel.labelRatingChange.text = ((info.ratingChange < 0) ? string.Empty : "+") + info.ratingChange.ToString();
		}
	}

	public bool OnOpen(object passby)
	{
		UIReplayInfo uIReplayInfo = passby as UIReplayInfo;
		if (uIReplayInfo == null)
		{
			Debug.LogError("Passby of Dialog \"ReplayInfo\" should be UIReplayInfo");
		}
		// A wrong passby is logged and stored as null, and SetContent then returns without
		// touching the UI.
		this.m_info = uIReplayInfo;
		this.SetContent();
		return false;
	}

	public bool OnClose()
	{
		return false;
	}

	/// <summary>
	/// Serializable so the attacker and defender panels can be assigned in the Unity inspector.
	/// </summary>
	[Serializable]
	public class UIPanelPlayer
	{
		public UILabel labelName;

		public UILabel labelLevel;

		public Transform icon;

		public UILabel labelPower;

		public UILabel labelRating;

		public UILabel labelRatingChange;
	}
}
