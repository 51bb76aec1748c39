/*
 * Shows one round entry: its number, name, level and chest icon, plus a lock or a battle button
 * depending on status. It also fills up to team.Length hero slots. The battle and chest buttons
 * send OnEnterBattle and OnGetChest up the hierarchy, carrying the round stored by SetContent.
 */
using UnityEngine;

public class UITocRoundItemPanel : MonoBehaviour
{
	private const string ICON_CHEST_EPIC = "icon_chest_epic";

	private const string ICON_CHEST_COMMON = "icon_chest_common";

	public UIBattlePlayerHeroItem[] team;

	public UILabel nameValue;

	public UILabel levelValue;

	public UILabel roundValue;

	public Transform lockValue;

	public UIButton btnBattle;

	private int m_round;

	public UISprite iconChest;

	public UIButton btnChest;

	private void Awake()
	{
		if (btnBattle != null)
		{
			EventDelegate.Add(btnBattle.onClick, HandleBtnBattleClick);
		}
		if (btnChest != null)
		{
			EventDelegate.Add(btnChest.onClick, HandleBtnChestClick);
		}
	}

	private void HandleBtnBattleClick()
	{
		// A round of 0, set when SetContent got null, blocks the battle request; the chest message
		// is sent even with 0.
		if (m_round > 0)
		{
			SendMessageUpwards("OnEnterBattle", m_round, SendMessageOptions.DontRequireReceiver);
		}
	}

	private void HandleBtnChestClick()
	{
		SendMessageUpwards("OnGetChest", m_round, SendMessageOptions.DontRequireReceiver);
	}

	public void SetContent(UITocRoundItemInfo roundItem)
	{
		if (roundItem == null)
		{
			// Only the round is reset; labels, buttons and hero slots keep their previous content.
			m_round = 0;
			return;
		}
		m_round = roundItem.round;
		if (roundValue != null)
		{
			roundValue.text = string.Format("{0}", roundItem.round);
		}
		if (nameValue != null)
		{
			nameValue.text = roundItem.name;
		}
		if (levelValue != null)
		{
			levelValue.text = string.Format("Lv.{0}", roundItem.level);
		}
		if (iconChest != null)
		{
			UIUtility.SetSprite(iconChest, (!roundItem.isChestEpic) ? ICON_CHEST_COMMON : ICON_CHEST_EPIC, null);
		}
		if (btnBattle != null)
		{
			// The battle button shows only for UnLocked and the lock only for Locked, so any other
			// status hides both.
			NGUITools.SetActive(btnBattle.gameObject, roundItem.status == UITocRoundItemStatus.UnLocked);
		}
		if (lockValue != null)
		{
			NGUITools.SetActive(lockValue.gameObject, roundItem.status == UITocRoundItemStatus.Locked);
		}
		if (team == null)
		{
			return;
		}
		// Slots past the end of the hero list are cleared with SetInfo(null). For example, 3 slots
		// and 2 heroes leave the third slot empty, and a null list clears every slot. Heroes
		// beyond team.Length are not shown.
		for (int i = 0; i < team.Length; i++)
		{
			UIBattlePlayerHeroItem heroItem = team[i];
			if (heroItem != null)
			{
				if (roundItem.heros != null && roundItem.heros.Count > i)
				{
					heroItem.SetInfo(roundItem.heros[i]);
					heroItem.SetStatus(roundItem.heros[i].status);
				}
				else
				{
					heroItem.SetInfo(null);
				}
			}
		}
	}
}
