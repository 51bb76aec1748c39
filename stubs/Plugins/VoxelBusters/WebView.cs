// Stand-in for VoxelBusters Cross Platform Native Plugins' WebView component and its messages:
// there is no browser to render pages, so a view keeps the URLs it was asked to load, in order,
// where a caller can read them back, and reports that loading started; hiding it reports that it
// was hidden.
using System.Collections.Generic;
using UnityEngine;

namespace VoxelBusters.NativePlugins
{
    public class WebViewMessage
    {
    }

    public class WebView : MonoBehaviour
    {
        public delegate void WebViewEvent(WebView webView);
        public delegate void WebViewFailEvent(WebView webView, string error);
        public delegate void WebViewMessageEvent(WebView webView, WebViewMessage message);

        public static event WebViewMessageEvent DidReceiveMessageEvent;
        public static event WebViewFailEvent DidFailLoadWithErrorEvent;
        public static event WebViewEvent DidStartLoadEvent;
        public static event WebViewEvent DidFinishLoadEvent;
        public static event WebViewEvent DidHideEvent;
        public static event WebViewEvent DidDestroyEvent;

        private readonly List<string> m_loadedUrls = new List<string>();

        public IList<string> LoadedURLs
        {
            get { return m_loadedUrls; }
        }

        public bool IsVisible { get; private set; }

        internal void Load(string url)
        {
            m_loadedUrls.Add(url);
            IsVisible = true;
            if (DidStartLoadEvent != null)
                DidStartLoadEvent(this);
        }

        public void Hide()
        {
            IsVisible = false;
            if (DidHideEvent != null)
                DidHideEvent(this);
        }

        private void OnDestroy()
        {
            if (DidDestroyEvent != null)
                DidDestroyEvent(this);
        }
    }
}
