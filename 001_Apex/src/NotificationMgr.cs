/*
 * Schedules local reminders through the native plugin's notification service and reports which
 * reminder, if any, launched the app. PostNotifications is the entry point: once GameCore is ready
 * and the user's notification flag is set, it schedules 30 daily reminders, a food-full reminder,
 * a PvP ticket reminder and up to two merchant arrival reminders. Each goes through
 * SendNotification, which builds one non-repeating cross-platform notification from localized
 * text. Launch handling compares the notification's body with the same localized body strings, so
 * that text is the only link between a scheduled reminder and its launch handler. Posting does not
 * clear earlier schedules; CancelNotifications does that.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using net.velmevel.proto;

using VoxelBusters.NativePlugins;

public static class NotificationMgr
{
    static readonly int NOTIFICATION_GUARDBAND = 900; // 15 minutes to account for potential delays in notification delivery
    static readonly int MERCHANT_GUARDBAND = 60 * 5;  // 5 minutes to account for potential delays in notification delivery
    static readonly string k_dailyBarTextTag = "NOTIFICATION/DAILY_BAR_TEXT";
    static readonly string k_dailyTitleTag = "NOTIFICATION/DAILY_TITLE";
    static readonly string k_dailyTextTag = "NOTIFICATION/DAILY";
    static readonly string k_foodBarTextTag = "NOTIFICATION/FOOD_FULL_BAR_TEXT";
    static readonly string k_foodTitleTag = "NOTIFICATION/FOOD_FULL_TITLE";
    static readonly string k_foodTextTag = "NOTIFICATION/FOOD_FULL";
    static readonly string k_pvpBarTextTag = "NOTIFICATION/PVP_TICKETS_BAR_TEXT";
    static readonly string k_pvpTitleTag = "NOTIFICATION/PVP_TICKETS_TITLE";
    static readonly string k_pvpTextTag = "NOTIFICATION/PVP_TICKETS";
    static readonly string k_merchantBarTextTag = "NOTIFICATION/MERCHANT_BAR_TEXT";
    static readonly string k_merchantTitleTag = "NOTIFICATION/MERCHANT_TITLE";
    static readonly string k_merchantTextTag = "NOTIFICATION/MERCHANT";

    /**
     * @brief Send all notifications
     */
    public static void PostNotifications()
    {
        if(GameCore.Instance == null || !GameCore.Instance.IsReady)
        {
            Debug.LogWarning("GameCore not ready or instance null in NotificationMgr.PostNotifications");
            return;
        }
        // When the user's notification flag is off, nothing new is scheduled, but reminders
        // already scheduled stay in place.
        if(GameCore.Instance.UserMgr.Notification)
        {
            SendDailyNotifications();
            SendFoodNotification();
            SendPvPTicketNotification();
            SendMerchantNotification();
        }            
    }

    /**
     * @brief Removes all scheduled notifications
     */
    public static void CancelNotifications()
    {
        NPBinding.NotificationService.CancelAllLocalNotification();
    }

    /**
     * @brief Called at app start if necessary
     * @param _notification
     */
    public static void OnAppStartWithNotification (CrossPlatformNotification _notification)
    {
        // The body strings are looked up again at launch time, so a reminder only matches if
        // localization returns the same text as when it was scheduled. If two bodies were
        // identical, the earlier branch would win.
        if (_notification != null)
        {
            if(_notification.AlertBody == UIUtility.GetLocal(k_dailyTextTag, false))
            {
                OnStartWithDailyNotification();
            }
            else if(_notification.AlertBody == UIUtility.GetLocal(k_foodTextTag, false))
            {
                OnStartWithFoodNotification();
            }
            else if(_notification.AlertBody == UIUtility.GetLocal(k_pvpTextTag, false))
            {
                OnStartWithPvPTicketNotification();
            }
            else if(_notification.AlertBody == UIUtility.GetLocal(k_merchantTextTag, false))
            {
                OnStartWithMerchantNotification();
            }
            else
            {
                Debug.LogWarning("Launch with notification event raised with unknown notification: " + _notification.AlertBody);
            }
        }
        else
        {
            Debug.LogWarning("Launch with notification event raised will null notification");
        }
    }

    /**
     * @brief Register for notification events that are not instance specific
     * (ie: launch with notification, receive local notification, receive remote notification, etc)
     */
    public static void RegisterEvents()
    {
        // This is a multicast event subscription, so calling RegisterEvents twice would run the
        // launch handler twice.
        NotificationService.DidLaunchWithLocalNotificationEvent += OnAppStartWithNotification;
    }

    static void OnStartWithDailyNotification()
    {
        Debug.Log("Game started through Daily Notification.");
        // Reports the launch source under a fixed label per reminder kind.
        OBi.TraceEventStartWith("DailyNotification");
    }

    static void OnStartWithFoodNotification()
    {
        Debug.Log("Game started through Food Notification.");
        OBi.TraceEventStartWith("FoodNotification");
    }

    static void OnStartWithPvPTicketNotification()
    {
        Debug.Log("Game started through PvP Ticket Notification.");
        OBi.TraceEventStartWith("PvPTicketNotification");
    }

    static void OnStartWithMerchantNotification()
    {
        Debug.Log("Game started through Merchant Notification.");
        OBi.TraceEventStartWith("MerchantNotification");
    }
        
    /**
     * @brief Sends a local notification
     * @param barText notification scroll text
     * @param title notification title
     * @param text notification text
     * @param secondsInFuture seconds to scheduled notification for
     */
    static void SendNotification(string barText, string title, string text, int secondsInFuture)
    {
        // The user info and iOS alert action are fixed placeholder values, the same for every
        // reminder.
        System.Collections.IDictionary userInfo = new Dictionary<string, string>();
        userInfo["data"] = "custom data";

        CrossPlatformNotification.iOSSpecificProperties iOSProperties = new CrossPlatformNotification.iOSSpecificProperties();
        iOSProperties.HasAction = true;
        iOSProperties.AlertAction = "alert action";

        CrossPlatformNotification.AndroidSpecificProperties androidProperties = new CrossPlatformNotification.AndroidSpecificProperties();
        androidProperties.ContentTitle = title;
        androidProperties.TickerText = barText;
        androidProperties.LargeIcon = "NotificationIcon.png";

        CrossPlatformNotification notification = new CrossPlatformNotification();
        notification.AlertBody = text;
        // The fire date is taken from the local system clock plus the delay, so each delay counts
        // from the moment of this call.
        notification.FireDate = System.DateTime.Now.AddSeconds(secondsInFuture);
        notification.RepeatInterval = eNotificationRepeatInterval.NONE;
        notification.SoundName = string.Empty; // if empty string is set, then default sound is played
        notification.UserInfo = userInfo;
        notification.iOSProperties = iOSProperties;
        notification.AndroidProperties = androidProperties;

        // A null or empty ID means the plugin did not schedule the reminder. This is only logged;
        // there is no retry.
        string notificationID = NPBinding.NotificationService.ScheduleLocalNotification(notification);
        if(string.IsNullOrEmpty(notificationID))
        {
            Debug.LogWarning("Local Notification schedule failed. " + GameUI.MessageType.Error);
        }
    }

    static void SendDailyNotifications()
    {
        int numDays = 30;
        string dailyBarText = UIUtility.GetLocal(k_dailyBarTextTag, false);
        string dailyTitle = UIUtility.GetLocal(k_dailyTitleTag, false);
        string dailyText = UIUtility.GetLocal(k_dailyTextTag, false);

        // i starts at 1, so the first reminder fires one OUtility.ONE_DAY_SECOND from now and the
        // 30th fires thirty of them from now. Each is a separate, non-repeating notification.
        for (int i = 1; i <= numDays; i++)
        {
            SendNotification(dailyBarText, dailyTitle, dailyText, i * OUtility.ONE_DAY_SECOND);
        }
    }

    static void SendFoodNotification()
    {
        Player player = PlayerMgr.Instance.GetLocalPlayer();
        if(player == null)
        {
            Debug.LogWarning("LocalPlayer is null.  Unable to post player food notification.");
            return;
        }
        PlayerMgr.LevelStaticInfo playerLevelInfo = PlayerMgr.Instance.GetLevelStaticInfo(player.level);
        if(playerLevelInfo == null)
        {
            Debug.LogWarning("Unable to post player food notification, player levelInfo is null.");
            return;
        }

        int playerCurrentFood = player.GetResource(ResourceType.ResFoodCurrency);
        int playerMaxFood = playerLevelInfo.foodMax;
        int foodProductRate = playerLevelInfo.foodRate;
        int foodProductAmount = playerLevelInfo.foodAmount;
        // Only a positive production amount gives a fill time; zero or negative skips the
        // reminder.
        if (foodProductAmount > 0)
        {
            int foodDifference = playerMaxFood - playerCurrentFood;
            // Missing food is divided by the amount per tick and multiplied by the tick rate. For
            // example, max 100, current 40, amount 5 and rate 300 give 60 / 5 * 300 = 3600
            // seconds.
            int timeToFill = Mathf.RoundToInt((float)foodDifference / (float)foodProductAmount * foodProductRate);
            // A fill time under 30 minutes gets no reminder. This also covers a full or over-full
            // store, where the difference is zero or negative. In the example above, the reminder
            // is set for 3600 + 900 = 4500 seconds.
            if (timeToFill >= 60 * 30)
            {
                string foodBarText2 = UIUtility.GetLocal(k_foodBarTextTag, false);
                string foodTitle2 = UIUtility.GetLocal(k_foodTitleTag, false);
                string foodText2 = UIUtility.GetLocal(k_foodTextTag, false);

                SendNotification(foodBarText2, foodTitle2, foodText2, timeToFill + NOTIFICATION_GUARDBAND);
            }
        }
    }

    private static void SendPvPTicketNotification()
    {
        // Unlike the other senders, this one also refuses to run while the game is quitting.
        if(GameCore.IsQuiting || GameCore.Instance == null || !GameCore.Instance.IsReady)
        {
            Debug.LogWarning("GameCore is quitting or not ready.  Unable to send PvP Ticket Notification.");
            return;
        }
        
        Player player = PlayerMgr.Instance.GetLocalPlayer();
        if(player == null)
        {
            Debug.LogWarning("LocalPlayer is null.  Unable to send PvP Ticket Notification.");
            return;
        }
        
        int playerCurrentTickets = player.GetResource(ResourceType.ResPvpTicket);
        int playerMaxTickets = PlayerMgr.Instance.GetResourceLimit(ResourceType.ResPvpTicket);;
        int ticketProductRate = GameCore.Configuration.GetInt("PvpTicketProductRate", 0);
        // A rate of zero, which is also the default when the setting is missing, means no reminder.
        if(ticketProductRate > 0)
        {
            int ticketDifference = playerMaxTickets - playerCurrentTickets;
            // Each missing ticket costs one full rate period. For example, max 10, current 7 and
            // rate 600 give 1800 seconds, which just meets the 30-minute bar, so the reminder
            // fires at 2700 seconds.
            int timeToFill = ticketDifference * ticketProductRate;
            if(timeToFill >= 30 * 60)
            {
                string ticketBarText2 = UIUtility.GetLocal(k_pvpBarTextTag, false);
                string ticketTitle2 = UIUtility.GetLocal(k_pvpTitleTag, false);
                string ticketText2 = UIUtility.GetLocal(k_pvpTextTag, false);
                
                SendNotification(ticketBarText2, ticketTitle2, ticketText2, timeToFill + NOTIFICATION_GUARDBAND);
            }
        }
    }
    
    public static void SendMerchantNotification()
    {               
        string merchantBarText = UIUtility.GetLocal(k_merchantBarTextTag, false);
        string merchantTitle = UIUtility.GetLocal(k_merchantTitleTag, false);
        string merchantText = UIUtility.GetLocal(k_merchantTextTag, false);
    
        // -1 means the store is unknown or has no arrival times, and no reminder is sent for it.
        // Both merchants share the same text.
        int time1 = GetNextMerchantArrivalTime("ScheduledMerchant1");
        if (time1 != -1)
        {
            SendNotification(merchantBarText, merchantTitle, merchantText, time1 + MERCHANT_GUARDBAND);
        }
        
        int time2 = GetNextMerchantArrivalTime("ScheduledMerchant2");
        if (time2 != -1)
        {
            SendNotification(merchantBarText, merchantTitle, merchantText, time2 + MERCHANT_GUARDBAND);
        }        
    }
    
    /// <summary>
    /// Returns the number of seconds until the merchant's next arrival, or -1 when there is no
    /// store or no arrival times. Arrival times are hour and minute of day and repeat daily.
    /// </summary>
    static int GetNextMerchantArrivalTime(string merchantName)
    {
        ResStoreInfo info = StoreMgr.Instance.GetStore(merchantName);
        TimeSpan now = OUtility.Now.TimeOfDay;
        
        // Starts at int.MaxValue as a "none later today" marker. time starts at a full day, so any
        // arrival replaces it, and it ends as the earliest arrival of the day.
        int nextArrival = int.MaxValue;
        
        TimeSpan time = new TimeSpan(1, 0, 0, 0); 
        if (info != null && info.arriveTime.Count > 0)
        {            
            foreach (TimeSetting t in info.arriveTime)
            {
                TimeSpan nextArrivalTime = new TimeSpan(t.hour, t.minute, 0);
                 
                // An arrival exactly at the current time does not count as later today, so it
                // rolls over to tomorrow.
                if (now < nextArrivalTime)
                { 
                    // Keeps the smallest gap. For example, at 10:00 with arrivals 09:00 and 12:00,
                    // only 12:00 is later, giving 7200 seconds.
                    int secUntilNextArrival = (int)(nextArrivalTime - now).TotalSeconds;
                    if (secUntilNextArrival < nextArrival)
                    {
                        nextArrival = secUntilNextArrival;
                    }
                }
                
                if (nextArrivalTime < time)
                {
                    time = nextArrivalTime;
                }
            }

            if (nextArrival != int.MaxValue)
            {
                return nextArrival;
            }
            else // we use 00:00 of tomorrow to generated arrivaltime
            {
                // Seconds to the next midnight plus the earliest arrival time. For example, at
                // 22:00 with arrivals 09:00 and 18:00: 7200 + 32400 = 39600 seconds.
                double t1 = (DateTime.Today.AddDays(1) - DateTime.Now).TotalSeconds;
                int retTimeFirstDay = (int)(t1 + time.TotalSeconds);
                return retTimeFirstDay;
            }
        }

        return -1;        
    }
}
