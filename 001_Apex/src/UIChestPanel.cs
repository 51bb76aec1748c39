/*
 * Panel for one chest. SetInfo binds the chest data, fills the key icons and counts, and builds a
 * countdown to the next free opening. Update then refreshes the free-open label and swaps the key
 * cost for the free label as the countdown ticks. The open, batch-open and add-key buttons, bound
 * in Start, only forward the current chest info up the hierarchy as messages.
 */
using System;
using UnityEngine;

public class UIChestPanel : MonoBehaviour, IDisableObfuscation
{
	public Transform labelName;
	public Transform iconKey;
	public UILabel labelKeyCount;
	
	public UIButton buttonBatchOpen;
	public UIButton buttonOpen;
	public Transform openKeyIcon; // 用于限时免费
	public UILabel openKeyCount; // 用于限时免费
	public Transform batchKeyIcon;
	public UILabel batchKeyCount;
	public UIButton buttonAddKey;
	public UILabel buttonLabelFree; // 使用免费
	
	public UILabel freeLabel;
	public Color freeColor; // 免费的颜色
	public Color timeColor; // 计时的颜色
	
	public UILabel buyKeyDesc;

	private UIChestInfo m_info;
	private GameButton m_button;
	private GameTimer m_timer;

	public UIChestInfo Info
	{
		get { return m_info; }
	}
	private void OnClick()
	{
		// The chest UID forms the same button key that SetInfo registers on the GameButton.
		if (ButtonMgr.Instance.NotifyButtonActivate("Chest_" + m_info.chestUid))
		{
			SendMessageUpwards("OnFocus", m_info);
		}
	}
	void Start()
	{
		// 事件绑定
		if (buttonBatchOpen != null)
		{
			EventDelegate.Add(buttonBatchOpen.onClick, HandleOnButtonBatchOpen);
		}
		if (buttonOpen != null)
		{
			EventDelegate.Add(buttonOpen.onClick, HandleOnButtonOpen);
		}
		if (buttonAddKey != null)
		{
			EventDelegate.Add(buttonAddKey.onClick, HandleOnButtonAddKey);
		}
	}
	void Update()
	{
		if (m_timer != null && m_timer.Update())
		{
			UpdateFreeTime();
		}
	}
	void UpdateFreeTime()
	{
		float remained = m_timer.Remaining;
		// Free opening needs both a chest that allows it and a finished countdown; a chest with
		// canFree false never shows as free, however far past nextFree.
		bool freeOpen = (m_info != null && m_info.canFree && remained <= 0.0f);

		// 免费开启
		if (freeLabel != null)
		{
			if (freeOpen)
			{
				freeLabel.text = UIUtility.GetLocal("TIP/FREE_OPEN_TIP");
				freeLabel.color = freeColor;
			}
			else
			{
				freeLabel.text = UIUtility.GetLocal("CHEST/FREE_IN_TIME") + OUtility.GetFriendlyTimeString(remained);
				freeLabel.color = timeColor;
			}
		}

		if (buttonLabelFree != null)
		{
			NGUITools.SetActive(buttonLabelFree.gameObject, freeOpen);
		}

		// In the free state the single-key cost is hidden and the free label shown; while counting
		// down it is the reverse.
		if (openKeyIcon != null)
		{
			NGUITools.SetActive(openKeyIcon.gameObject, !freeOpen);
		}
		if (openKeyCount != null)
		{
			NGUITools.SetActive(openKeyCount.gameObject, !freeOpen);
		}
	}
	/// <summary>
	/// 弹购买钥匙框
	/// </summary>
	void HandleOnButtonAddKey()
	{
		SendMessageUpwards("OnButtonAddChestKey", m_info);
	}
	void HandleOnButtonBatchOpen()
	{
		SendMessageUpwards("OnButtonBatchOpenChest", m_info);
	}
	void HandleOnButtonOpen()
	{
		SendMessageUpwards("OnButtonOpenChest", m_info);
	}

	public void SetInfo(UIChestInfo info, bool refresh=true)
	{
		m_info = info;
		if (m_button == null)
		{
			m_button = gameObject.AddComponent<GameButton>();
		}
		// Registration runs even when refresh is false, so the button key always follows the
		// latest chest.
		m_button.ScriptAwake("Chest_" + info.chestUid);

		// Without refresh, labels, icons and the timer keep their earlier values.
		if (refresh == false)
		{
			return;
		}

		if (buyKeyDesc != null)
		{
			buyKeyDesc.text = UIUtility.GetLocal(info.tip);
		}
		if (labelName != null)
		{
			UIUtility.SetLocal(labelName, info.name);
		}
		if (iconKey != null)
		{
			UIUtility.SetImage(iconKey, info.keyIcon);
		}
		if (openKeyIcon != null)
		{
			UIUtility.SetImage(openKeyIcon, info.keyIcon);
		}
		if (batchKeyIcon != null)
		{
			UIUtility.SetImage(batchKeyIcon, info.keyIcon);
		}
		if (labelKeyCount != null)
		{
			labelKeyCount.text = info.keyCount.ToString();
		}
		if (openKeyCount != null)
		{
			// NGUI colour markup: white when at least one key is held, red otherwise.
			openKeyCount.text = (info.keyCount >= 1 ? "[ffffff]" : "[ff0000]") + "x1";
		}
		if (batchKeyCount != null)
		{
			// For example, 3 keys with a batch of 10 gives a red "x10"; 10 or more keys gives a
			// white one.
			batchKeyCount.text = (info.keyCount >= info.batchCount ? "[ffffff]" : "[ff0000]") + "x" + info.batchCount;
		}
		// 可用免费开启的，有自己的计时器逻辑
		if (freeLabel != null)
		{
			NGUITools.SetActive(freeLabel.gameObject, Info.canFree);
		}
		DateTime t = OUtility.MsToLocalTime(info.nextFree);
		DateTime n = OUtility.Now;
		// Seconds until the next free opening; negative when that time has already passed.
		double s = (t - n).TotalSeconds;
		// The int cast drops the fraction, so 12.9 seconds becomes 12.
		m_timer = new GameTimer((int)(s), 0.1f);
		// Called once now so the labels are right before the first timer tick.
		UpdateFreeTime();
	}
}
