using UnityEngine;

/// <summary>
/// Hands local notifications to the device. There is no device notification service here, so a
/// notification is written to the log with the time it is due.
/// </summary>
public class CNotificationHandler
{
    private static CNotificationHandler s_instance = new CNotificationHandler();

    public static CNotificationHandler Instance
    {
        get { return s_instance; }
    }

    /// <summary>Schedules text for time (seconds from now).</summary>
    public void Notification(long time, string text)
    {
        Debug.Log("Notification in " + time + "s: " + text);
    }
}
