/*
 * Wraps the Funplus SDK and account components behind one static facade whose lifecycle is a
 * Stateless state machine of install, open session, log in, then Ready, with bind-account and
 * logout branches from Ready. Init builds the "Funplus" GameObject with SDK and account children
 * and fires Install. SDK and account delegate callbacks then advance the machine by firing
 * triggers. Entry and exit actions do the work of each state: SDK calls, dialogs, retry timers and
 * timing traces measured from m_stateBeginTime. Service-monitoring traces can be queued from any
 * thread and are drained to RUM on the main thread in Update.
 */
using UnityEngine;
using Stateless;
using Funplus;
using System;
using System.Collections;
using System.Collections.Generic;

public class OFunplus : MonoBehaviour, FunplusAccount.IDelegate, FunplusSdk.IDelegate, IDisableObfuscation
{
	/// <summary>
	/// One service-monitoring sample held in s_traceServices until the main thread forwards it.
	/// </summary>
	private sealed class TraceServiceEntry
	{
		/// <summary>
		/// TraceServiceMonitoringThreadSafe, the only place an entry is built, always overwrites
		/// this initial value.
		/// </summary>
		public string httpUrl = j.StringTable.Get(71750);

		public string serviceName;

		public string httpStatus;

		public float httpLatencySec;

		public int requestSize;

		public int responseSize;
	}

	public const string OBJ_NAME = "Funplus";

	/// <summary>
	/// Set by Init; the static facade methods return false or a default while it is null.
	/// </summary>
	private static OFunplus s_instance = null;

	private static GameObject s_obj = null;

	/// <summary>
	/// Gates every forward to FunplusRum in TraceServiceMonitoringMS, including queued entries,
	/// which are dropped when this is false.
	/// </summary>
	private static bool s_rumEnabled = false;

	/// <summary>
	/// When true, TraceState reports each traced state transition as a FUNPLUS_ service sample.
	/// </summary>
	private static bool s_traceState = false;

	public string gameId;

	public string gameKey;

	public string environment;

	/// <summary>
	/// Built in Awake. Stateless throws when a trigger is fired that the current state neither
	/// permits nor ignores, so callers check CanFire first where the state is not certain.
	/// </summary>
	private StateMachine<State, Trigger> m_sm;

	public delegate void BindAccountResultHandler(bool success);

	public enum State
	{
		Init = 0,
		Installing = 1,
		InstallSuccess = 2,
		InstallError = 3,
		SessionOpening = 4,
		SessionOpened = 5,
		SessionOpenError = 6,
		AccountLoggingIn = 7,
		LoginError = 8,
		LoginSkipped = 9,
		Ready = 10,
		AccountLoggingOut = 11,
		BindingAccount = 12,
		QueryingBoundSnsInfo = 13
	}

	public enum Trigger
	{
		Install = 0,
		InstallSuccess = 1,
		InstallError = 2,
		OpenSession = 3,
		SessionOpened = 4,
		SessionOpenedWithLogin = 5,
		SkipLogin = 6,
		LoginAccount = 7,
		LoginSuccess = 8,
		LoginError = 9,
		LogoutAccount = 10,
		AccountLogout = 11,
		BindAccount = 12,
		BindAccountSuccess = 13,
		BindAccountError = 14,
		QueryBoundSnsInfo = 15,
		QueryBoundSnsInfoDone = 16,
		QueryBoundSnsInfoTimeout = 17
	}

	/// <summary>
	/// Last error reported by an install, login or bind callback; it is not cleared, so later
	/// readers may see an older error.
	/// </summary>
	private FunplusError m_error;

	private FunplusSession m_session;

	private FunplusAccountType m_accountType;

	private BindAccountResultHandler m_bindingAccountCallback;

	private FunplusAccountType m_bindingAccountType = FunplusAccountType.FPAccountTypeUnknown;

	private string m_bindingSnsId;

	/// <summary>
	/// Start time for TraceState, reset on entering Installing, SessionOpening, AccountLoggingIn
	/// and BindingAccount.
	/// </summary>
	private float m_stateBeginTime;

	/// <summary>
	/// Handle for the pending query timeout, kept so that leaving QueryingBoundSnsInfo can cancel
	/// it.
	/// </summary>
	private InvokerEntry m_queryingBoundSnsInfoTimeoutInvoker;

	public const string HTTP_STATUS_SUCCESS = "200";

	public const string HTTP_STATUS_FAILURE = "400";

	public const string DEFAULT_HTTP_URL = "wartide";

	public const string DEFAULT_HTTP_STATUS = "200";

	public const string CONTEXT_QUERYING_BOUND_SNS_INFO = "QueryingBoundSnsInfo";

	/// <summary>
	/// Non-generic queue shared between producer threads and Update; every access locks its
	/// SyncRoot.
	/// </summary>
	private static Queue s_traceServices = new Queue();

	private const string SDK_OBJ_NAME = "FunplusSdk";

	private const string ACCOUNT_OBJ_NAME = "FunplusAccount";

	/// <summary>
	/// LoginSkipped counts as ready as well as Ready, because login can be turned off by
	/// configuration.
	/// </summary>
	public static bool IsReady
	{
		get
		{
			State currentState = CurrentState;
			return currentState == State.Ready || currentState == State.LoginSkipped;
		}
	}

	public static State CurrentState
	{
		get
		{
			// Reports Init until Init has created the instance.
			return (!(s_instance != null)) ? State.Init : s_instance.m_sm.State;
		}
	}

	public static GameObject TargetObject
	{
		get
		{
			return s_obj;
		}
	}

	public static FunplusSession Session
	{
		get
		{
			return (!(s_instance != null)) ? null : s_instance.m_session;
		}
	}

	/// <summary>
	/// Recreates the whole component tree on each call, so a second Init discards the previous
	/// instance and its state machine.
	/// </summary>
	public static void Init(string gameId, string gameKey, string environment, bool rumEnabled, bool traceSdk)
	{
		Debug.Log(string.Format("OFunplus Init GameId={0} Environment={1}", gameId, environment));
		GameObject gameObject = GameObject.Find("Funplus");
		if (gameObject != null)
		{
			// DestroyImmediate removes the old root now rather than at frame end, so only the new
			// root carries this name after the call.
			UnityEngine.Object.DestroyImmediate(gameObject);
		}
		GameObject root = new GameObject("Funplus");
		UnityEngine.Object.DontDestroyOnLoad(root);
		// AddComponent runs Awake at once, so m_sm exists before the CanInstall check below.
		s_instance = root.AddComponent<OFunplus>();
		new GameObject("FunplusSdk")
		{
			transform = 
			{
				parent = root.transform
			}
		}.AddComponent<FunplusSdk>();
		new GameObject("FunplusAccount")
		{
			transform = 
			{
				parent = root.transform
			}
		}.AddComponent<FunplusAccount>();
		s_obj = root;
		// These must be set before Install, because OnEntryInstalling passes them to the SDK.
		s_instance.gameId = gameId;
		s_instance.gameKey = gameKey;
		s_instance.environment = environment;
		s_rumEnabled = rumEnabled;
		s_traceState = traceSdk;
		if (!s_instance.CanInstall)
		{
			Debug.LogError("Can not install Funplus SDK in state " + CurrentState);
		}
		else
		{
			s_instance.Install();
		}
	}

	public static bool Login(FunplusAccountType accountType)
	{
		return s_instance != null && s_instance._login(accountType);
	}

	public static bool Logout()
	{
		return s_instance != null && s_instance._logout();
	}

	public static bool BindAccount(FunplusAccountType accountType, BindAccountResultHandler callback = null)
	{
		return s_instance != null && s_instance._bindAccount(accountType, callback);
	}

	public static bool ShowUserCenter()
	{
		if (FunplusAccount.Instance == null)
		{
			Debug.LogError("FunplusAccount is null.");
			return false;
		}
		FunplusAccount.Instance.ShowUserCenter();
		return true;
	}

	public static void ShowFAQs()
	{
		FunplusHelpshift.Instance.ShowFAQs();
	}

	public static void ShowConversation()
	{
		FunplusHelpshift.Instance.ShowConversation();
	}

	public static void TraceServiceMonitoring(string serviceName, float timeSec)
	{
		// Uses the default URL and status "200" and leaves the time in seconds, for the overload
		// that converts it to milliseconds.
		TraceServiceMonitoring(serviceName, "wartide", "200", timeSec);
	}

	public static void TraceServiceMonitoringMS(string serviceName, int timeMS)
	{
		TraceServiceMonitoringMS(serviceName, "wartide", "200", timeMS);
	}

	public static void TraceServiceMonitoring(string serviceName, string httpStatus, float httpLatencySec, int requestSize = 0, int responseSize = 0)
	{
		// Seconds are converted to whole milliseconds, e.g. 1.5 s becomes 1500.
		TraceServiceMonitoringMS(serviceName, "wartide", httpStatus, Mathf.RoundToInt(httpLatencySec * 1000f), requestSize, responseSize);
	}

	public static void TraceServiceMonitoring(string serviceName, string httpUrl, string httpStatus, float httpLatencySec, int requestSize = 0, int responseSize = 0)
	{
		TraceServiceMonitoringMS(serviceName, httpUrl, httpStatus, Mathf.RoundToInt(httpLatencySec * 1000f), requestSize, responseSize);
	}

	public static void TraceServiceMonitoringMS(string serviceName, string httpUrl, string httpStatus, int httpLatencyMS, int requestSize = 0, int responseSize = 0)
	{
		if (s_rumEnabled)
		{
			FunplusRum.Instance.TraceServiceMonitoring(serviceName, httpUrl, httpStatus, httpLatencyMS, requestSize, responseSize);
		}
	}

	/// <summary>
	/// Can be called off the main thread; the sample only reaches RUM when Update drains the queue.
	/// </summary>
	public static void TraceServiceMonitoringThreadSafe(string serviceName, float timeSec)
	{
		TraceServiceMonitoringThreadSafe(serviceName, "wartide", "200", timeSec, 0, 0);
	}

	public static void TraceServiceMonitoringThreadSafe(string serviceName, string httpStatus, float httpLatencySec, int requestSize = 0, int responseSize = 0)
	{
		TraceServiceMonitoringThreadSafe(serviceName, "wartide", httpStatus, httpLatencySec, requestSize, responseSize);
	}

	/// <summary>
	/// Enqueues without touching Unity or RUM, so the call works from worker threads; latency stays
	/// in seconds until the drain converts it.
	/// </summary>
	public static void TraceServiceMonitoringThreadSafe(string serviceName, string httpUrl, string httpStatus, float httpLatencySec, int requestSize = 0, int responseSize = 0)
	{
		TraceServiceEntry traceServiceEntry = new TraceServiceEntry();
		traceServiceEntry.serviceName = serviceName;
		traceServiceEntry.httpUrl = httpUrl;
		traceServiceEntry.httpStatus = httpStatus;
		traceServiceEntry.httpLatencySec = httpLatencySec;
		traceServiceEntry.requestSize = requestSize;
		traceServiceEntry.responseSize = responseSize;
		TraceServiceEntry traceServiceEntry2 = traceServiceEntry;
		lock (s_traceServices.SyncRoot)
		{
			s_traceServices.Enqueue(traceServiceEntry2);
		}
	}

	private void UpdateTraceServiceMonitoring()
	{
		// The lock is held for the whole drain, so producers wait until this frame's backlog has
		// been forwarded.
		lock (s_traceServices.SyncRoot)
		{
			while (s_traceServices.Count > 0)
			{
				TraceServiceEntry traceServiceEntry = s_traceServices.Dequeue() as TraceServiceEntry;
				if (traceServiceEntry != null)
				{
					TraceServiceMonitoring(traceServiceEntry.serviceName, traceServiceEntry.httpUrl, traceServiceEntry.httpStatus, traceServiceEntry.httpLatencySec, traceServiceEntry.requestSize, traceServiceEntry.responseSize);
				}
			}
		}
	}

	private void Awake()
	{
		InitStateMachine();
	}

	private void Update()
	{
		UpdateTraceServiceMonitoring();
	}

	public bool _login(FunplusAccountType accountType)
	{
		// Only SessionOpened permits LoginAccount, so this succeeds only while the login dialog
		// state is active.
		if (!m_sm.CanFire(Trigger.LoginAccount))
		{
			Debug.LogWarning("Can't login in state " + m_sm.State);
			return false;
		}
		// Stored before firing, because OnEntryAccountLoggingIn reads it during the transition.
		m_accountType = accountType;
		m_sm.Fire(Trigger.LoginAccount);
		return true;
	}

	public bool _logout()
	{
		if (m_sm == null)
		{
			Debug.LogWarning("Can't logout out");
			return false;
		}
		// Only Ready permits LogoutAccount.
		if (!m_sm.CanFire(Trigger.LogoutAccount))
		{
			Debug.LogWarning("Can't logout out state " + m_sm.State);
			return false;
		}
		m_sm.Fire(Trigger.LogoutAccount);
		return true;
	}

	public bool _bindAccount(FunplusAccountType accountType, BindAccountResultHandler callback)
	{
		if (!m_sm.CanFire(Trigger.BindAccount))
		{
			Debug.LogWarning("Can't bind account in state " + m_sm.State);
			return false;
		}
		// Type and callback are stored before firing; OnEntryBindingAccount and
		// OnExitBindingAccount read them.
		m_bindingAccountType = accountType;
		m_bindingAccountCallback = callback;
		m_sm.Fire(Trigger.BindAccount);
		return true;
	}

	public static string ToPlatformID(FunplusAccountType aType)
	{
		switch (aType)
		{
		// Maps account types to the platform strings sent in the bound-account query; any type not
		// listed maps to "Unknown".
		case FunplusAccountType.FPAccountTypeFacebook:
			return "Facebook";
		case FunplusAccountType.FPAccountTypeVK:
			return "VK";
		case FunplusAccountType.FPAccountTypeWechat:
			return "Wechat";
		case FunplusAccountType.FPAccountTypeGooglePlus:
			return "GooglePlus";
		case FunplusAccountType.FPAccountTypeGameCenter:
			return "GameCenter";
		default:
			return "Unknown";
		}
	}

	public void OnSdkInstallSuccess(string config)
	{
		Debug.Log(("FunplusSdkInstallSuccess \"" + config) + "\"");
		// BI enabling is scheduled through Invoker with zero delay rather than set inside this
		// callback.
		Invoker.Instance.Invoke(SetBiEnabled, 0f);
		// Two transitions in a row: Installing to InstallSuccess, then on to SessionOpening or
		// LoginSkipped depending on the "FunplusLogin" setting, which defaults to true.
		m_sm.Fire(Trigger.InstallSuccess);
		if (GameCore.Configuration.GetBool("FunplusLogin", true))
		{
			m_sm.Fire(Trigger.OpenSession);
		}
		else
		{
			m_sm.Fire(Trigger.SkipLogin);
		}
	}

	private void SetBiEnabled()
	{
		OBi.Enabled = GameCore.Configuration.GetBool("BiEnabled", true);
	}

	public void OnSdkInstallError(FunplusError error)
	{
		m_error = error;
		Debug.LogWarning(("FunplusSdkInstallError \"" + error.GetErrorMsg()) + "\"");
		m_sm.Fire(Trigger.InstallError);
	}

	public void OnOpenSession(bool isLoggedIn)
	{
		Debug.Log("FunplusAccount.OnOpenSession isLoggedIn=" + isLoggedIn);
		// When already logged in nothing fires here; the machine stays in SessionOpening until
		// OnLoginSuccess fires LoginSuccess, which SessionOpening maps to Ready.
		if (!isLoggedIn)
		{
			m_sm.Fire(Trigger.SessionOpened);
		}
	}

	public void OnLoginSuccess(FunplusSession session)
	{
		m_session = session;
		Debug.Log("FunplusAccount.OnLoginSuccess FpId=" + session.GetFpid());
		m_sm.Fire(Trigger.LoginSuccess);
		// Registers the Funplus payment provider on every login success while "FunplusPayment" is
		// true, which is the default.
		if (GameCore.Configuration.GetBool("FunplusPayment", true))
		{
			OIap.Register(new FunplusPaymentServiceProvider());
		}
	}

	public void OnLoginError(FunplusError error)
	{
		m_error = error;
		Debug.LogWarning("FunplusAccount.OnLoginError \"" + error.GetErrorMsg() + "\"");
		m_sm.Fire(Trigger.LoginError);
	}

	public void OnResetPasswordSuccess(string fpid)
	{
	}

	public void OnResetPasswordError(FunplusError error)
	{
	}

	public void OnLogout()
	{
		Debug.Log("FunplusAccount.OnLogout");
		// Accepted from Ready (logout started by the SDK) and from AccountLoggingOut (logout
		// started by Logout); both lead to SessionOpened and the login dialog.
		m_sm.Fire(Trigger.AccountLogout);
	}

	public void OnBindAccountSuccess(FunplusSession session)
	{
		// The session is replaced before firing, because OnExitBindingAccount reads its SNS
		// platform and id.
		m_session = session;
		Debug.Log("FunplusAccount.OnBindAccountSuccess");
		m_sm.Fire(Trigger.BindAccountSuccess);
	}

	public void OnBindAccountError(FunplusError error)
	{
		// Stored before firing, because OnExitBindingAccount inspects its code and Extra to choose
		// the bound-account follow-up.
		m_error = error;
		Debug.LogWarning("FunplusAccount.OnBindAccountError \"" + error.GetErrorMsg() + "\"");
		m_sm.Fire(Trigger.BindAccountError);
	}

	public void OnUnbindAccountSuccess(FunplusSession session)
	{
	}

	public void OnUnbindAccountError(FunplusError error)
	{
	}

	public void OnCloseUserCenter()
	{
		Debug.Log("FunplusAccount.OnCloseUserCenter");
	}

	/// <summary>
	/// Success paths: Init, Installing, InstallSuccess, then either SessionOpening to Ready or
	/// LoginSkipped. Each error state shows a retry box and re-fires the trigger that led into the
	/// failed state.
	/// </summary>
	private void InitStateMachine()
	{
		StateMachine<State, Trigger> stateMachine = new StateMachine<State, Trigger>(State.Init);
		stateMachine.Configure(State.Init).Permit(Trigger.Install, State.Installing);
		stateMachine.Configure(State.Installing).OnEntry(OnEntryInstalling).OnExit((Action<StateMachine<State, Trigger>.Transition>)OnExitInstalling)
			.Permit(Trigger.InstallSuccess, State.InstallSuccess)
			.Permit(Trigger.InstallError, State.InstallError);
		stateMachine.Configure(State.InstallSuccess).Permit(Trigger.OpenSession, State.SessionOpening)
			.Permit(Trigger.SkipLogin, State.LoginSkipped);
		stateMachine.Configure(State.InstallError).OnEntry(OnEntryInstallError).OnExit(OnExitInstallError)
			.Permit(Trigger.Install, State.Installing);
		stateMachine.Configure(State.SessionOpening).OnEntry(OnEntrySessionOpening).OnExit((Action<StateMachine<State, Trigger>.Transition>)OnExitSessionOpening)
			.Permit(Trigger.LoginError, State.SessionOpenError)
			.Permit(Trigger.SessionOpened, State.SessionOpened)
			.Permit(Trigger.SessionOpenedWithLogin, State.Ready)
			.Permit(Trigger.LoginSuccess, State.Ready);
		stateMachine.Configure(State.SessionOpened).OnEntry(OnEntrySessionOpened).OnExit(OnExitSessionOpened)
			.Permit(Trigger.LoginAccount, State.AccountLoggingIn)
			.Permit(Trigger.LoginSuccess, State.Ready);
		stateMachine.Configure(State.AccountLoggingIn).OnEntry(OnEntryAccountLoggingIn).OnExit((Action<StateMachine<State, Trigger>.Transition>)OnExitAccountLoggingIn)
			.Permit(Trigger.LoginSuccess, State.Ready)
			.Permit(Trigger.LoginError, State.LoginError);
		stateMachine.Configure(State.SessionOpenError).OnEntry(OnEntrySessionOpenError).OnExit(OnExitSessionOpenError)
			.Permit(Trigger.OpenSession, State.SessionOpening);
		// Retrying after a login error goes back to SessionOpened and its login dialog, not
		// through a new session open.
		stateMachine.Configure(State.LoginError).OnEntry(OnEntryLoginError).OnExit(OnExitLoginError)
			.Permit(Trigger.OpenSession, State.SessionOpened);
		stateMachine.Configure(State.LoginSkipped).OnEntry(OnEntryLoginSkipped);
		// LoginSuccess is ignored in Ready so that a late or repeated login callback does not
		// throw.
		stateMachine.Configure(State.Ready).OnEntry(OnEntryReady).Ignore(Trigger.LoginSuccess)
			.Permit(Trigger.BindAccount, State.BindingAccount)
			.Permit(Trigger.AccountLogout, State.SessionOpened)
			.Permit(Trigger.LogoutAccount, State.AccountLoggingOut)
			.Permit(Trigger.QueryBoundSnsInfo, State.QueryingBoundSnsInfo);
		// Bind success and bind error both return to Ready; OnExitBindingAccount tells them apart
		// by the trigger.
		stateMachine.Configure(State.BindingAccount).OnEntry(OnEntryBindingAccount).OnExit((Action<StateMachine<State, Trigger>.Transition>)OnExitBindingAccount)
			.Permit(Trigger.BindAccountSuccess, State.Ready)
			.Permit(Trigger.BindAccountError, State.Ready);
		stateMachine.Configure(State.QueryingBoundSnsInfo).OnEntry(OnEntryQueryingBoundSnsInfo).OnExit(OnExitQueryingBoundSnsInfo)
			.Permit(Trigger.QueryBoundSnsInfoTimeout, State.Ready)
			.Permit(Trigger.QueryBoundSnsInfoDone, State.Ready);
		// AccountLoggingOut leaves only when the SDK's OnLogout callback fires AccountLogout.
		stateMachine.Configure(State.AccountLoggingOut).OnEntry(OnEntryAccountLoggingOut).Permit(Trigger.AccountLogout, State.SessionOpened);
		m_sm = stateMachine;
	}

	public bool CanInstall
	{
		get
		{
			return m_sm.CanFire(Trigger.Install);
		}
	}

	public void Install()
	{
		if (!CanInstall)
		{
			Debug.LogWarning("Can not install Funplus SDK in state " + m_sm.State);
		}
		else
		{
			m_sm.Fire(Trigger.Install);
		}
	}

	private void TraceState(string name, bool success)
	{
		if (s_traceState)
		{
			string serviceName = "FUNPLUS_" + name;
			// Status "400" marks failure, e.g. a 2.0 s failed install is sent as
			// FUNPLUS_INSTALL_SDK with "400" and 2000 ms.
			string httpStatus = (!success) ? "400" : "200";
			TraceServiceMonitoring(serviceName, httpStatus, DebugUtility.Now - m_stateBeginTime);
		}
	}

	private void OnEntryInstalling()
	{
		// The delegate is registered before Install so that the install callbacks reach this
		// component.
		FunplusSdk.Instance.SetGameObjectAndDelegate("FunplusSdk", this);
		m_stateBeginTime = DebugUtility.Now;
		FunplusSdk.Instance.Install(gameId, gameKey, environment);
	}

	private void OnExitInstalling(StateMachine<State, Trigger>.Transition transition)
	{
		TraceState("INSTALL_SDK", transition.Destination == State.InstallSuccess);
	}

	private void OnEntryInstallError()
	{
		float retryDelay = GameCore.Configuration.GetFloat("FunplusReinstallDelay", 3f);
		string text = "Failed to install Funplus SDK with error({0}) \"[FF0000]{1}[FFFFFF]\".\nWill retry in {2} seconds.";
		// With no stored error the box shows code 0 and an empty message.
		object errorCode = (m_error == null) ? 0L : m_error.GetErrorCode();
		object errorMsg = (m_error != null) ? m_error.GetErrorLocalizedMsg() : string.Empty;
		// The retry box and the timed Invoke both call InstallErrorReinstall; whichever comes
		// first leaves the state, and OnExitInstallError then cancels the other.
		GameUI.MessageBox(string.Format(text, errorCode, errorMsg, retryDelay), "Login Error", "RETRY NOW", InstallErrorReinstall, false);
		Invoke("InstallErrorReinstall", retryDelay);
	}

	private void OnExitInstallError()
	{
		// Cancelling the pending retry stops a second Install trigger, which Installing does not
		// permit, after a manual retry.
		if (IsInvoking("InstallErrorReinstall"))
		{
			CancelInvoke("InstallErrorReinstall");
		}
		GameUI.CloseMessageBox();
	}

	private void InstallErrorReinstall()
	{
		m_sm.Fire(Trigger.Install);
	}

	private void OnEntrySessionOpening(StateMachine<State, Trigger>.Transition transition)
	{
		// The delegate is set already when retrying from SessionOpenError, so it is registered
		// only on the first open.
		if (transition.Source != State.SessionOpenError)
		{
			FunplusAccount.Instance.SetGameObjectAndDelegate("FunplusAccount", s_instance);
		}
		m_stateBeginTime = DebugUtility.Now;
		FunplusAccount.Instance.OpenSession();
	}

	private void OnExitSessionOpening(StateMachine<State, Trigger>.Transition transition)
	{
		// Only LoginError counts as failure; SessionOpened, SessionOpenedWithLogin and
		// LoginSuccess are all traced as success.
		TraceState("OPEN_SESSION", transition.Trigger != Trigger.LoginError);
	}

	private void OnEntrySessionOpened()
	{
		GameUI.OpenDialog("Login", null, string.Empty);
	}

	private void OnExitSessionOpened()
	{
		GameUI.CloseDialog("Login");
	}

	private void OnEntryAccountLoggingIn()
	{
		m_stateBeginTime = DebugUtility.Now;
		FunplusAccount.Instance.Login(m_accountType);
	}

	private void OnExitAccountLoggingIn(StateMachine<State, Trigger>.Transition transition)
	{
		TraceState("LOGIN_ACCOUNT", transition.Trigger != Trigger.LoginError);
	}

	private void OnEntrySessionOpenError()
	{
		float retryDelay = GameCore.Configuration.GetFloat("FunplusReopenDelay", 3f);
		string text = "Failed to open session to Funplus with error({0}) \"[FF0000]{1}[FFFFFF]\".\nWill retry in {2} seconds.";
		object errorCode = (m_error == null) ? 0L : m_error.GetErrorCode();
		object errorMsg = (m_error != null) ? m_error.GetErrorLocalizedMsg() : string.Empty;
		// Same retry pattern as install: button or timer fires OpenSession, and the exit action
		// cancels the other path and closes the box.
		GameUI.MessageBox(string.Format(text, errorCode, errorMsg, retryDelay), "Session Error", "RETRY NOW", SessionOpenErrorReopen, false);
		Invoke("SessionOpenErrorReopen", retryDelay);
	}

	private void OnExitSessionOpenError()
	{
		if (IsInvoking("SessionOpenErrorReopen"))
		{
			CancelInvoke("SessionOpenErrorReopen");
		}
		GameUI.CloseMessageBox();
	}

	private void SessionOpenErrorReopen()
	{
		m_sm.Fire(Trigger.OpenSession);
	}

	private void OnEntryLoginError()
	{
		float retryDelay = GameCore.Configuration.GetFloat("FunplusReloginDelay", 3f);
		string text = "Failed to login Funplus account with error({0}) \"[FF0000]{1}[FFFFFF]\".\nWill retry in {2} seconds.";
		object errorCode = (m_error == null) ? 0L : m_error.GetErrorCode();
		object errorMsg = (m_error != null) ? m_error.GetErrorLocalizedMsg() : string.Empty;
		GameUI.MessageBox(string.Format(text, errorCode, errorMsg, retryDelay), "Login Error", "RETRY NOW", LoginErrorRelogin, false);
		Invoke("LoginErrorRelogin", retryDelay);
	}

	private void OnExitLoginError()
	{
		if (IsInvoking("LoginErrorRelogin"))
		{
			CancelInvoke("LoginErrorRelogin");
		}
		GameUI.CloseMessageBox();
	}

	private void LoginErrorRelogin()
	{
		// From LoginError, OpenSession is mapped to SessionOpened, so this reopens the login
		// dialog rather than the session.
		m_sm.Fire(Trigger.OpenSession);
	}

	private void OnEntryLoginSkipped()
	{
		Debug.Log("Funplus login skipped.");
		// Login-skipped flow tells the client it may log in right away, without a Funplus session.
		ClientControl.Instance.OnReadyToLogin();
	}

	private void OnEntryReady(StateMachine<State, Trigger>.Transition transition)
	{
		// Only a fresh login notifies the client; returning to Ready from bind or query does not
		// call OnReadyToLogin again.
		if (transition.Trigger == Trigger.LoginSuccess || transition.Trigger == Trigger.SessionOpenedWithLogin)
		{
			Debug.Log("Funplus SDK is ready.");
			ClientControl.Instance.OnReadyToLogin();
		}
	}

	private void OnEntryBindingAccount()
	{
		m_stateBeginTime = DebugUtility.Now;
		FunplusAccount.Instance.BindAccount(m_bindingAccountType);
	}

	private void OnExitBindingAccount(StateMachine<State, Trigger>.Transition transition)
	{
		// The trigger decides the outcome, since both bind results lead to Ready.
		bool success = transition.Trigger == Trigger.BindAccountSuccess;
		TraceState("BIND_ACCOUNT", success);
		if (m_bindingAccountCallback != null)
		{
			// The caller's callback runs before the account-info update and before any
			// bound-account prompt.
			m_bindingAccountCallback(success);
		}
		if (success)
		{
			GameCore.Instance.UserMgr.UpdateUserAccountInfo(m_session.SnsPlatform, m_session.SnsId);
		}
		else if (m_error != null)
		{
			long errorCode = m_error.ErrorCode;
			// Only these error codes go on to the bound-account prompt; any other bind error ends
			// here after the callback.
			if (errorCode != 2005 && errorCode != 2106 && errorCode != 2210 && errorCode != 2303)
			{
				return;
			}
			// Extra is used as the SNS id to look up; when it is empty the prompt is shown without
			// player details.
			m_bindingSnsId = m_error.Extra;
			if (string.IsNullOrEmpty(m_bindingSnsId))
			{
				PromptForSnsAccountBoundAnother();
			}
			else
			{
				// The query trigger is scheduled through Invoker with zero delay rather than fired
				// from inside this exit action, and TriggerQueryBoundSnsInfo fires it only if the
				// state allows.
				Invoker.Instance.Invoke(TriggerQueryBoundSnsInfo, 0f);
			}
		}
	}

	private void TriggerQueryBoundSnsInfo()
	{
		if (m_sm.CanFire(Trigger.QueryBoundSnsInfo))
		{
			m_sm.Fire(Trigger.QueryBoundSnsInfo);
		}
	}

	private void OnEntryQueryingBoundSnsInfo()
	{
		// The context string tags the request so that its response can be routed back to
		// HandleQueryingBoundSnsInfoRsp.
		UserMgr.QueryUserInfoBySns(ToPlatformID(m_bindingAccountType), m_bindingSnsId, "QueryingBoundSnsInfo");
		float timeout = GameCore.Configuration.GetFloat("QueryBoundSnsInfoTimeout", 5f);
		// Timeout defaults to 5 seconds; OnExitQueryingBoundSnsInfo cancels it when the response
		// arrives first.
		m_queryingBoundSnsInfoTimeoutInvoker = Invoker.Instance.Invoke(OnQueryingBoundSnsInfoTimeout, timeout);
	}

	private void OnExitQueryingBoundSnsInfo()
	{
		if (m_queryingBoundSnsInfoTimeoutInvoker != null)
		{
			Invoker.Instance.CancelInvoke(m_queryingBoundSnsInfoTimeoutInvoker);
			m_queryingBoundSnsInfoTimeoutInvoker = null;
		}
	}

	private void OnQueryingBoundSnsInfoTimeout()
	{
		Debug.LogWarning("QueryingBoundSnsInfoTimeout");
		// The timeout still shows the generic prompt even if the state has already left
		// QueryingBoundSnsInfo.
		if (m_sm.CanFire(Trigger.QueryBoundSnsInfoTimeout))
		{
			m_sm.Fire(Trigger.QueryBoundSnsInfoTimeout);
		}
		PromptForSnsAccountBoundAnother();
	}

	public static void HandleQueryingBoundSnsInfoRsp(net.velmevel.proto.MsgQueryUserInfoBySnsRsp rsp)
	{
		if (!(s_instance == null))
		{
			s_instance._handleQueryingBoundSnsInfoRsp(rsp);
		}
	}

	private void _handleQueryingBoundSnsInfoRsp(net.velmevel.proto.MsgQueryUserInfoBySnsRsp rsp)
	{
		// A response that arrives after the timeout finds the machine back in Ready and is
		// ignored.
		if (m_sm.CanFire(Trigger.QueryBoundSnsInfoDone))
		{
			m_sm.Fire(Trigger.QueryBoundSnsInfoDone);
			// The player's name is shown when the response carries one; otherwise the user id is
			// shown.
			string text = (!rsp.nameSpecified) ? rsp.userId : rsp.name;
			string otherPlayerName = text;
			PromptForSnsAccountBoundAnother(otherPlayerName, rsp.level);
		}
	}

	private void PromptForSnsAccountBoundAnother(string otherPlayerName = null, int otherPlayerLevel = 0)
	{
		string message = null;
		// Details are shown only with a non-empty name and a positive level, e.g. level 0 falls
		// back to the no-info message.
		if (!string.IsNullOrEmpty(otherPlayerName) && otherPlayerLevel > 0)
		{
			message = string.Format(UIUtility.GetLocal("SNS_ACCOUNT_BOUND_ANOTHER_PROMPT_MSG"), otherPlayerName, otherPlayerLevel);
		}
		else
		{
			message = UIUtility.GetLocal("SNS_ACCOUNT_BOUND_ANOTHER_PROMPT_MSG_NO_INFO");
		}
		GameUI.Prompt(message, UIUtility.GetLocal("SNS_ACCOUNT_BOUND_ANOTHER_PROMPT_TITLE"), HandlePromptAlreadyBound, UIUtility.GetLocal("SNS_ACCOUNT_BOUND_ANOTHER_PROMPT_YES"), UIUtility.GetLocal("SNS_ACCOUNT_BOUND_ANOTHER_PROMPT_NO"), false);
	}

	private void HandlePromptAlreadyBound(bool yesOrNo)
	{
		if (yesOrNo)
		{
			// Logout succeeds only from Ready; on success the game restarts, otherwise an error
			// message is shown.
			if (Logout())
			{
				GameCore.Restart();
			}
			else
			{
				GameUI.Message(UIUtility.GetLocal("SETTINGS/LOGOUT_FAILED"), GameUI.MessageType.Error);
			}
		}
	}

	private void OnEntryAccountLoggingOut()
	{
		// The state stays AccountLoggingOut until the SDK's OnLogout callback fires AccountLogout.
		FunplusAccount.Instance.Logout();
	}
}
