/*
 * Drives the chat button in the game panel: a click opens the chat panel, and while enabled it
 * listens for incoming real-time messages to play an attention effect and refresh the unread red
 * dot. Update polls the red dot on a half-second timer, and a received message zeroes that timer
 * so the next frame refreshes it. The effect is throttled by a separate cooldown timestamp, so a
 * burst of messages plays it once per cooldown window.
 */
using UnityEngine;

public class GamePanelChatToggle : MonoBehaviour
{
    const float UPDATE_NOTIFICATION_INTERVAL = 0.5f;    // 更新新消息红点的间隔

    public UIButton button;
    public UITweener[] messageReceivedTweeners;         // 收到新消息时的特效
    public Transform notification;                      // 新消息提示面板
    public float messageReceivedEffectCooldown = 3.0f;  // 收到新消息后防止一个时间段内连续出现特效的冷却

    float m_updateNotificationTime;
    float m_messageReceivedEffectCooldown;

    void Awake()
    {
        StopMessageReceivedEffect();
    }

    void Start()
    {
        if (button != null)
            EventDelegate.Add(button.onClick, HandleOnButtonClick);
    }

    void Update()
    {
        float time = Time.realtimeSinceStartup;
        if (m_updateNotificationTime <= time)
            UpdateNotification();
    }

    void OnEnable()
    {
        RtmMgr.Instance.onMessageReceived += HandleOnMessageReceived;
        UpdateNotification();
    }

    void OnDisable()
    {
        // While quitting, returns before touching RtmMgr.Instance or the tweeners.
        if (GameCore.IsQuiting)
            return;
        RtmMgr.Instance.onMessageReceived -= HandleOnMessageReceived;
        StopMessageReceivedEffect();
    }

    void UpdateNotification()
    {
        if (notification != null)
            NGUITools.SetActive(notification.gameObject, ChatMessageMonitor.Instance.HasUnreadPrivate());
        m_updateNotificationTime = Time.realtimeSinceStartup + UPDATE_NOTIFICATION_INTERVAL;
    }

    void HandleOnMessageReceived(RtmMgr.MsgInfo msg)
    {
        float time = Time.realtimeSinceStartup;
        // Example: with the default 3 s cooldown, messages at t=10, 11 and 13.5 play the effect at
        // 10 and 13.5 only, yet all three force a notification refresh.
        if (m_messageReceivedEffectCooldown < time)
        {
            m_messageReceivedEffectCooldown = time + messageReceivedEffectCooldown;
            PlayMessageReceivedEffect();
        }

        m_updateNotificationTime = 0;
    }

    void PlayMessageReceivedEffect()
    {
        foreach (var tweener in messageReceivedTweeners)
        {
            if (tweener == null)
                continue;
            // Each trigger rewinds the tween to its start and re-enables it, so a new message
            // restarts the effect from its first frame.
            tweener.PlayForward();
            tweener.ResetToBeginning();
            tweener.enabled = true;
        }
    }

    void StopMessageReceivedEffect()
    {
        foreach (var tweener in messageReceivedTweeners)
        {
            if (tweener == null)
                continue;
            tweener.ResetToBeginning();
            tweener.enabled = false;
        }
    }

    void HandleOnButtonClick()
    {
        GameUI.Common.SetChatPanel(true);
    }
}
