// Stand-in for VoxelBusters Cross Platform Native Plugins' NPBinding: the entry to the native
// services, here the notification service, the web view loader and the utility that opens store
// pages (kept, in order, since no store app can be opened). NPBinding is reached from the global
// namespace, as the game calls it with and without importing the plug-in's namespace.
using System.Collections.Generic;
using VoxelBusters.NativePlugins;

public static class NPBinding
{
    private static readonly NotificationService s_notificationService = new NotificationService();
    private static readonly WebViewService s_webView = new WebViewService();
    private static readonly UtilityService s_utility = new UtilityService();

    public static NotificationService NotificationService
    {
        get { return s_notificationService; }
    }

    public static WebViewService WebView
    {
        get { return s_webView; }
    }

    public static UtilityService Utility
    {
        get { return s_utility; }
    }
}

namespace VoxelBusters.NativePlugins
{
    public class WebViewService
    {
        public void LoadRequest(string url, WebView webView)
        {
            webView.Load(url);
        }
    }

    public class UtilityService
    {
        private readonly List<string> m_openedStoreLinks = new List<string>();

        /// <summary>
        /// The application ids whose store pages were asked for, in order.
        /// </summary>
        public IList<string> OpenedStoreLinks
        {
            get { return m_openedStoreLinks; }
        }

        public void OpenStoreLink(string applicationID)
        {
            m_openedStoreLinks.Add(applicationID);
        }
    }
}
