/*
 * Adds a countdown and a limit-time label to a premium store item. While the countdown runs, the
 * price button is disabled. Update ticks a GameTimer, and UpdateTime refreshes the label. When the
 * timer reaches zero, UpdateTime hides the countdown and restores the button's earlier enabled
 * state.
 */
using UnityEngine;

public class UIStoreItemPackage : UIStoreItemPremium
{
	public Transform timeLeftRoot;

	public UILabel timeLeftValue;

	public Transform timePassRoot;

	public UILabel timePassValue;

	private GameTimer m_timer;

	private bool m_priceEnabled = true;

	public override void SetInfo(UIStoreItemPremiumInfo itemInfo)
	{
		base.SetInfo(itemInfo);
		if (itemInfo == null)
		{
			return;
		}
		if (timeLeftRoot != null)
		{
			if (itemInfo.leftTime > 0)
			{
				NGUITools.SetActive(timeLeftRoot.gameObject, true);
				if (btnPrice != null)
				{
					// This saves the state that base.SetInfo derived from canAfford, so it can be
					// restored when the countdown ends.
					m_priceEnabled = btnPrice.isEnabled;
					btnPrice.isEnabled = false;
				}
				if (timeLeftValue != null)
				{
					m_timer = new GameTimer(itemInfo.leftTime, 0.1f);
					UpdateTime();
				}
			}
			else
			{
				// Dropping the timer stops Update from ticking a countdown left over from an
				// earlier item.
				m_timer = null;
				NGUITools.SetActive(timeLeftRoot.gameObject, false);
			}
		}
		if (timePassRoot != null)
		{
			// A null or empty limit string hides the limit-time block.
			if (string.IsNullOrEmpty(itemInfo.limitTimeStr))
			{
				NGUITools.SetActive(timePassRoot.gameObject, false);
				return;
			}
			NGUITools.SetActive(timePassRoot.gameObject, true);
			timePassValue.text = itemInfo.limitTimeStr;
		}
	}

	private void Update()
	{
		if (m_timer != null && m_timer.Update())
		{
			UpdateTime();
		}
	}

	private void UpdateTime()
	{
		if (m_timer != null)
		{
			float remaining = m_timer.Remaining;
			if (timeLeftValue != null)
			{
				timeLeftValue.text = OUtility.GetFriendlyTimeString(remaining, false);
			}
			if (remaining == 0f)
			{
				// Clearing the timer ends ticking in Update, so this reset happens once per
				// countdown.
				m_timer = null;
				if (timeLeftRoot != null)
				{
					NGUITools.SetActive(timeLeftRoot.gameObject, false);
				}
				if (btnPrice != null)
				{
					btnPrice.isEnabled = m_priceEnabled;
				}
			}
		}
	}
}
