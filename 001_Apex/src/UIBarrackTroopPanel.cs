/*
 * Shows a barracks training queue. SetInfo takes a troop snapshot, keeps or restarts two countdown
 * timers (the current unit and the whole queue), and fills in the count and the finish cost.
 * Update advances both timers and refreshes their labels and the progress bar. When the total
 * countdown reaches zero, the panel sends OnAutoFinish upward. The finish and close buttons send
 * messages upward, each carrying this panel.
 */
using UnityEngine;

public class UIBarrackTroopPanel : MonoBehaviour
{
	public UILabel labelRemainingTimeCurrent;
	public UIProgressBar progressBarCurrent;
	public UIButton buttonClose;

	public UILabel labelTrainingCount;
	public UILabel labelRemainingTimeTotal;
	public UIButton buttonFinish;
	public UILabel labelFinishCost;

    /// <summary>
    /// These are the cost label colors for when the local player's gems cover the instant-finish
    /// cost and for when they don't.
    /// </summary>
    public UnityEngine.Color Enough;
    public UnityEngine.Color Lack;
	
	private UITroopInfo m_info;

	/// <summary>
	/// These are null when nothing is training. UpdateProgressTotal and UpdateProgressCurrent also
	/// set them to null once their countdown reaches zero.
	/// </summary>
	private GameTimer m_timerTotal;
	private GameTimer m_timerCurrent;

	public UITroopInfo Info
	{
		get
		{
			return m_info;
		}
	}

	void Start()
	{
		if (buttonFinish != null)
		{
			EventDelegate.Add(buttonFinish.onClick, HandleOnButtonFinishClick);
		}
		if (buttonClose != null)
		{
			EventDelegate.Add(buttonClose.onClick, HandleOnButtonCloseClick);
		}
	}

	void Update()
	{
		// A timer's labels are refreshed only on frames where its Update reports true.
		if (m_timerCurrent != null && m_timerCurrent.Update())
		{
			UpdateProgressCurrent();
		}

		if (m_timerTotal != null && m_timerTotal.Update())
		{
			UpdateProgressTotal();
		}
	}

	void HandleOnButtonFinishClick()
	{
		SendMessageUpwards("OnButtonFinishClick", this, SendMessageOptions.DontRequireReceiver);
	}

	void HandleOnButtonCloseClick()
	{
		SendMessageUpwards("OnTroopPanelCloseClick", this, SendMessageOptions.DontRequireReceiver);
	}

	void HandleOnAutoFinish()
	{
		SendMessageUpwards("OnAutoFinish", this, SendMessageOptions.DontRequireReceiver);
	}

	public void SetInfo(UITroopInfo info)
	{
		if (info == null)
		{
			return;
		}

		m_info = info;

		bool training = info.trainingCount > 0;

		if (training)
		{
			// A timer is restarted only if its remaining time differs from the new snapshot by
			// more than half a unit's training time. For example, with a per-unit time of 10 the
			// tolerance is 5. A timer at 42 facing a value of 45 is kept, but facing 50 it is
			// replaced.
			float toleranceTime = info.trainTimePerUnit / 2.0f;
            if (m_timerTotal == null || Mathf.Abs(m_timerTotal.Remaining - info.trainTimeRemainingTotal) > toleranceTime)
            {
                m_timerTotal = new GameTimer(info.trainTimeRemainingTotal, 0.1f);
            }

            if (m_timerCurrent == null || Mathf.Abs(m_timerCurrent.Remaining - info.trainTimeRemainingCurrent) > toleranceTime)
            {
                m_timerCurrent = new GameTimer(info.trainTimeRemainingCurrent, 0.1f);
            }
		}
		else
		{
			//no progress, just stop all.
			m_timerTotal = null;
			m_timerCurrent = null;
		}

		//update all info
		if (training)
		{
			SetInfoTraining(info);

		}

		if (progressBarCurrent != null)
		{
			NGUITools.SetActive(progressBarCurrent.gameObject, training);
		}
		if (labelRemainingTimeCurrent != null)
		{
			NGUITools.SetActive(labelRemainingTimeCurrent.gameObject, training);
		}
	}

	void SetInfoTraining(UITroopInfo info)
	{
		if (labelTrainingCount != null)
		{
			labelTrainingCount.text = info.trainingCount.ToString();
		}

        if (labelFinishCost != null)
        {
            // The cost is compared against the local player's gem currency from PlayerMgr.
            if (info.instantCostTotal > PlayerMgr.Instance.GetLocalPlayer().gemCurrency)
            {
                labelFinishCost.color = Lack;
            }
            else
            {
                labelFinishCost.color = Enough;
            }
            labelFinishCost.text = info.instantCostTotal.ToString();
        }

		UpdateProgressCurrent();
		UpdateProgressTotal();
	}

	void UpdateProgressTotal()
	{
		if (m_timerTotal == null)
		{
			return;
		}

		float remaing = m_timerTotal.Remaining;

		if (labelRemainingTimeTotal != null)
		{
			labelRemainingTimeTotal.text = OUtility.GetFriendlyTimeString(remaing, false);
		}

		// Setting the timer to null before sending the message makes OnAutoFinish fire once per
		// countdown.
		if (remaing == 0)
		{
            m_timerTotal = null;
			HandleOnAutoFinish();
		}
	}

	void UpdateProgressCurrent()
	{
		if (m_timerCurrent == null || m_info == null)
		{
			return;
		}

		float remaining = m_timerCurrent.Remaining;

		if (labelRemainingTimeCurrent != null)
		{
			labelRemainingTimeCurrent.text = OUtility.GetFriendlyTimeString(remaining, false);
		}

		if (progressBarCurrent != null)
		{
			// This is the fraction of the current unit already trained. With a per-unit time of 10
			// and 4 seconds remaining, the value is (10 - 4) / 10 = 0.6.
			progressBarCurrent.value = (m_info.trainTimePerUnit - remaining) / m_info.trainTimePerUnit;
		}

		// Reaching zero stops the current countdown but sends no message. A new SetInfo starts the
		// next one.
		if (remaining == 0)
		{
			m_timerCurrent = null;
		}
	}
}
