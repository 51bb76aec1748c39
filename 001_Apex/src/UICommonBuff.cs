/*
 * UICommonBuffItem shows one buff's icon and countdown. It ticks a GameTimer in Update and redraws
 * the label whenever Update returns true. When the time runs out, it sends OnTimeEnd upward with
 * the buff id and drops the timer. UICommonBuffInfo is the plain data it is filled from.
 */
using UnityEngine;

public class UICommonBuffItem : MonoBehaviour
{
    private string m_buffId;

    private GameTimer m_timer;

    public Transform icon;
    public UILabel timeLabel;
    bool singleNum = false;
    // Update is called once per frame
    void Update () {
	    if (m_timer != null && m_timer.Update())
	    {
	        UpdateTime();
	    }
    }

    private void UpdateTime()
    {
        if (m_timer == null)
        {
            return;
        }

        float secondsLeft = m_timer.Remaining;
        if (secondsLeft <= 0)
        {
            SendTimeEnd();
            m_timer = null;
        }
        else if (timeLabel != null)
        {
            // singleNum is passed through to GetFriendlyTimeString for formatting.
            timeLabel.text = OUtility.GetFriendlyTimeString(secondsLeft, singleNum);
        }
    }

    /// <summary>
    /// A positive leftTime starts a countdown that ticks every 0.1 s, and a negative one hides the
    /// label and runs no timer. Zero returns false, so the caller discards the item.
    /// </summary>
    public virtual bool SetContent(UICommonBuffInfo buffInfo)
    {
        if (buffInfo == null)
        {
            return false;
        }

        m_buffId = buffInfo.Id;
        
        if (icon != null)
        {
            UIUtility.SetImage(icon, buffInfo.icon);
        }
            
        if (buffInfo.leftTime > 0)
        {
            m_timer = new GameTimer(buffInfo.leftTime, 0.1F);
            if (timeLabel != null)
            {
                NGUITools.SetActive(timeLabel.gameObject, true);
            }
            UpdateTime();
        }
        else
        {
            if (buffInfo.leftTime == 0)
            {
                return false;
            }

            if (timeLabel != null)
            {
                NGUITools.SetActive(timeLabel.gameObject, false);
            }
            m_timer = null;
        }
        singleNum = buffInfo.useSingleNum;
        return true;
    }

    private void SendTimeEnd()
    {
        if (!string.IsNullOrEmpty(m_buffId))
        {
            // Lets a parent's OnTimeEnd, such as UICommonBuffPanel's, reload the list.
            SendMessageUpwards("OnTimeEnd",m_buffId, SendMessageOptions.DontRequireReceiver);
        }
    }
}

public class UICommonBuffInfo
{
    public string Id;
    public string icon;
    public int leftTime;
    public bool useSingleNum;
}
