/*
 * Keeps one native web view alive across scene loads, for loading pages with per-request
 * callbacks. The first read of Instance creates a persistent GameObject, adds this component and
 * instantiates the web view prefab under it. LoadURL stores the caller's callbacks and asks the
 * plugin to load the page. The plugin's static WebView events then route load finish, load failure
 * and hide to those stored callbacks.
 */
using UnityEngine;
using VoxelBusters.NativePlugins;

#pragma warning disable 0618

public class WebBrowser : MonoBehaviour, IDisableObfuscation
{
    public delegate void SuccessCallback();
    public delegate void FailCallback();
	public delegate void WindowClosedCallback();

    private WebView m_webView;
    private SuccessCallback m_succesCallback;
    private FailCallback m_failCallback;
	private WindowClosedCallback m_windowClosedCallback;
    readonly string k_webConnectingDialog = "WebConnecting";
    static WebBrowser s_instance = null;
	
    /// <summary>
    /// This is an instance property that reads the static field, so it is true once Instance has
    /// been read.
    /// </summary>
    public bool InstanceValid
    {
        get { return s_instance != null; }
    }
    public static WebBrowser Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject obj = new GameObject("WebBrowser");
                s_instance = obj.AddComponent<WebBrowser>();
                if (s_instance != null)
                {
                    // If the prefab is missing or has no WebView, the false result is ignored.
                    // m_webView then stays null, and every LoadURL call returns false.
                    s_instance.CreateWebView(obj);

                    DontDestroyOnLoad(obj);
                }
            }
            return s_instance;
        }
    }

    private bool CreateWebView(GameObject parent)
    {
        GameObject prefab = Resources.Load("PlatformSystem/WartideWebView") as GameObject;
        if (prefab != null)
        {
            GameObject go = Instantiate(prefab) as GameObject;
            if (go != null)
            {
                m_webView = go.GetComponent<WebView>();
                if (m_webView != null)
                {
                    go.transform.parent = parent.transform;
                    
                    InitializeWebView();
                    
                    return true;
                }
            }
        }

        return false;
    }

    void InitializeWebView()
    {
        // These are static events, so the subscription applies to the whole type. OnDestroy
        // removes the same handlers.
        WebView.DidReceiveMessageEvent   += WebViewReceivedMessage;
        WebView.DidFailLoadWithErrorEvent+= WebViewFailWithError;
        WebView.DidStartLoadEvent        += WebViewLoadStart;
        WebView.DidFinishLoadEvent       += WebViewLoadFinish;
		WebView.DidHideEvent			 += WebViewHidden;
		WebView.DidDestroyEvent			 += WebViewDestroyed;
    }

    void OnDestroy()
    {
        WebView.DidReceiveMessageEvent   -= WebViewReceivedMessage;
        WebView.DidFailLoadWithErrorEvent-= WebViewFailWithError;
        WebView.DidStartLoadEvent        -= WebViewLoadStart;
        WebView.DidFinishLoadEvent       -= WebViewLoadFinish;
		WebView.DidHideEvent			 -= WebViewHidden;
		WebView.DidDestroyEvent			 -= WebViewDestroyed;
    }

    public bool LoadURL(string URL, SuccessCallback successCallback = null, FailCallback failCallback = null, WindowClosedCallback closedCallback = null)
    {
        // Callbacks are replaced before the null check, even when loading cannot start. A new call
        // also discards the callbacks of a load still in progress.
        m_succesCallback = successCallback;
        m_failCallback = failCallback;
		m_windowClosedCallback = closedCallback;
        if (m_webView != null)
        {
            Debug.Log("Web Browser: LoadUrl " + URL + " requested.");

            NPBinding.WebView.LoadRequest(URL, m_webView);

            GameUI.Message(UIUtility.GetLocal("SURVEY/LOADING", false), GameUI.MessageType.Normal);
            return true;
        }
        
        return false;
    }

    public void CancelWebView()
    {
        if(m_webView != null)
        {
            m_webView.Hide();        
        }
        // The connecting dialog is closed by name whether or not a web view exists.
        GameUI.CloseDialog(k_webConnectingDialog);
    }

    public void WebViewReceivedMessage(WebView _webview, WebViewMessage _message)
    {
        Debug.LogWarning("WebBrowser Receive Message: " + _message);
    }

    public void WebViewFailWithError(WebView webView, string error)
    {
        Debug.Log("WebBrowser Error: " + error);
        // Callbacks are not cleared after they run, so any later matching event invokes them
        // again.
        if(m_failCallback != null)
        {
            m_failCallback();
        }
    }

    public void WebViewLoadStart(WebView webView)
    {
        Debug.Log("WebBrowser Load Start.");
    }

    public void WebViewLoadFinish(WebView webView)
    {
        Debug.Log("WebBrowser Load Finish");
        if(m_succesCallback != null)
        {
            m_succesCallback();
        }
	}

	public void WebViewHidden(WebView webView)
	{
		Debug.Log ("Web View Hidden");
		if(m_windowClosedCallback != null)
		{
			m_windowClosedCallback();
		}
	}

	public void WebViewDestroyed(WebView webView)
	{
		Debug.Log ("Web View Destroyed");
	}

}

#pragma warning restore 0618
