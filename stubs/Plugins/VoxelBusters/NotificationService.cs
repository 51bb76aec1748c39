// Stand-in for VoxelBusters Cross Platform Native Plugins' NotificationService: there is no device
// to show notifications, so scheduled local notifications are kept, under the id each got, where
// a caller can read them back; nothing launches the program from one.
using System.Collections.Generic;

namespace VoxelBusters.NativePlugins
{
    public class NotificationService
    {
        public delegate void ReceivedNotificationResponse(CrossPlatformNotification notification);

        public static event ReceivedNotificationResponse DidLaunchWithLocalNotificationEvent;

        private readonly Dictionary<string, CrossPlatformNotification> m_scheduled = new Dictionary<string, CrossPlatformNotification>();
        private int m_lastId;

        /// <summary>
        /// The notifications scheduled and not cancelled, by id.
        /// </summary>
        public IDictionary<string, CrossPlatformNotification> ScheduledNotifications
        {
            get { return m_scheduled; }
        }

        /// <summary>
        /// Returns the new notification's id, or null when there is no notification.
        /// </summary>
        public string ScheduleLocalNotification(CrossPlatformNotification notification)
        {
            if (notification == null)
                return null;
            string id = (++m_lastId).ToString();
            m_scheduled[id] = notification;
            return id;
        }

        public void CancelAllLocalNotification()
        {
            m_scheduled.Clear();
        }
    }
}
