/*
 * Menu button showing a training countdown. SetTrainingTimeRemaining starts a timer, Update
 * refreshes the label on each timer tick, and the label hides itself once the time runs out.
 */
using UnityEngine;

public class UICityContextMenuButtonTrain : UICityContextMenuButton
{
	public UILabel labelTime;
	private GameTimer m_timer;

	public bool TimeVisible
	{
		set { NGUITools.SetActive(labelTime.gameObject, value); }
	}

	void Update()
	{
		if (m_timer != null && m_timer.Update())
		{
			UpdateLabel();
		}
	}
	
	public void SetTrainingTimeRemaining(float time)
	{
		m_timer = new GameTimer(time);
		UpdateLabel();
	}

	private void UpdateLabel()
	{
		if (m_timer == null)
		{
			return;
		}

		float remaining = m_timer.Remaining;
		if (labelTime != null)
		{
			labelTime.text = OUtility.GetFriendlyTimeString(remaining);
		}
		// This is an exact zero check; the timer is dropped so Update stops after hiding the
		// label.
		if (remaining == 0)
		{
			TimeVisible = false;
			m_timer = null;
		}
	}
}
