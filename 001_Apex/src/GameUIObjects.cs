/*
 * Keeps one UI controller alive across scene loads that shows one current screen at a time plus a
 * set of dialogs, all found by their configured names. Screen switches go through a Stateless
 * machine (Idle, switching out, switching in); when the old or new screen starts its own
 * transition the switch pauses, and the screen resumes it by calling OnScreenTransitionOutEnd or
 * OnScreenTransitionInEnd. Open dialogs sit in a priority-ordered bag whose lowest number is the
 * top; a dialog opens only if it outranks that top, otherwise its request waits in a second bag of
 * at most 16, and closing a dialog retries the best waiting one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Stateless;
using Wintellect.PowerCollections;

public class GameUIObjects: MonoBehaviour 
{
	/// <summary>
	/// UI roots: loaded prefabs are parented under MainUI[uiRootIndex], ChangeUIStatus toggles them
	/// all, and ChangeUIVisiable reads the camera on the first one.
	/// </summary>
	public Transform[] MainUI;
	/// <summary>
	/// Shown whenever ChangeUIStatus hides the main roots, and hidden when they are shown.
	/// </summary>
	public Transform HideUI;
	public ScreenCfg[] screens;
	public DialogCfg[] dialogs;
	public GameUICommon common;

	//screens
	private ScreenCfg m_currentScreen;
	/// <summary>
	/// The two screens of the switch in progress; the deferred steps and the end notifications read
	/// them after SwitchScreen has returned.
	/// </summary>
	private ScreenCfg m_transitionInScreen;
	private ScreenCfg m_transitionOutScreen;

	private Dictionary<string,ScreenCfg> m_screenDict = new Dictionary<string, ScreenCfg>();

	//dialogs
	private Dictionary<string,DialogCfg> m_dialogDict = new Dictionary<string, DialogCfg>();

	/// <summary>
	/// Dialog requests that could not open yet, ordered by priority and capped at
	/// DIALOG_QUEUE_SIZE.
	/// </summary>
	private OrderedBag<DialogRequest> m_dialogRequests = new OrderedBag<DialogRequest>();
	/// <summary>
	/// Dialogs currently open; the first item, the lowest priority number, counts as the top.
	/// </summary>
	private OrderedBag<DialogCfg> m_dialogStack = new OrderedBag<DialogCfg>();

	private StateMachine<State,Trigger> m_sm;

	[Serializable]
	public class ScreenCfg
	{
		public string name;
		public string prefab;
		public GameObject mainView;
		public GameObject[] elements;
		public bool blur;
		public int uiRootIndex = 0;
		[NonSerialized] public IGameScreen screen = null;
		[NonSerialized] public object passby = null;	//to support window prefab auto instaniate
	}

	[Serializable]
	public class DialogCfg : IComparable<DialogCfg>
	{
		public string name;
		public int priority;
		public string prefab;
		public GameObject frame;
		public GameObject backgroud;
		public bool doAlpha;
		public int uiRootIndex = 0;
		[NonSerialized] public IGameDialog dialog = null;
		[NonSerialized] public object passby = null;	//to support window prefab auto instaniate

		/// <summary>
		/// Lower priority numbers sort first: priority 1 against 5 gives -4, so a priority-1 dialog
		/// ranks above a priority-5 one.
		/// </summary>
		public int CompareTo (DialogCfg other)
		{
			return priority - other.priority;
		}
	}

	public class DialogRequest : IComparable<DialogRequest>
	{
		public string name;
		public int priority;
		public object passby;

		public DialogRequest(string inName,int inPriority,object inPassby)
		{
			name = inName;
			passby = inPassby;
			priority = inPriority;
		}

		public int CompareTo(DialogRequest other)
		{
			return priority - other.priority;
		}
	}

	public ScreenCfg Current
	{
		get{ return m_currentScreen;}
	}

	public bool IsIdle
	{
		get{ return m_sm.State == State.Idle;}
	}

	const int DIALOG_QUEUE_SIZE = 16;


	void Awake()
	{
		Init();
		GameUI.Register(this);

		// keep uigameobjects always exist
		DontDestroyOnLoad(gameObject);

		GameUI.SwitchScreen("Init", false, null, string.Empty);
	}

	//main refresh
	public void HandleResourceUpdate() 
	{
		IGameResourceUpdate updater = null;
		if(m_currentScreen != null)
		{
			updater = m_currentScreen.screen as IGameResourceUpdate;
			if(updater != null)
			{
				updater.HandleResourceUpdate();
			}
		}

		//refresh dialogs
		if(m_dialogStack != null && m_dialogStack.Count > 0)
		{
			// Every open dialog is refreshed, not only the top one.
			foreach (var dialog in m_dialogStack)
			{
				updater = dialog.dialog as IGameResourceUpdate;
				if(updater != null)
				{
					updater.HandleResourceUpdate();
				}
			}
		}
	}

	void Init()
	{
		InitSM();

		m_screenDict.Clear();
		// A screen without mainView takes the first non-null element carrying an IGameScreen as
		// its main view; screens still left without mainView are instantiated from their prefab
		// when first switched to. A repeated name makes Dictionary.Add throw.
		foreach (var cfg in screens)
		{
			if(cfg.mainView != null)
			{
				IGameScreen page = cfg.mainView.GetComponent(typeof (IGameScreen)) as IGameScreen;
				if (page != null)
				{
					cfg.screen = page;
				}
			}
			else
			{
				foreach (var ele in cfg.elements)
				{
					if(ele == null)
					{
						Debug.LogWarning("Possible unassigned UI element on screen \"" + cfg.name + "\"");
						continue;
					}

					IGameScreen page = ele.GetComponent(typeof (IGameScreen)) as IGameScreen;
					if (page != null)
					{
						cfg.screen = page;
						cfg.mainView = ele;
						break;
					}
				}
			}
			m_screenDict.Add(cfg.name,cfg);
		}

		m_dialogDict.Clear();
		foreach (var cfg in dialogs)
		{
			// Dialogs without a frame get one from their prefab the first time they are opened.
			if(cfg.frame != null)
			{
				IGameDialog dlg = cfg.frame.GetComponent(typeof (IGameDialog)) as IGameDialog;
				if (dlg != null)
				{
					cfg.dialog = dlg;
				}
			}
			m_dialogDict.Add(cfg.name,cfg);
		}
	}

	void InitSM()
	{
		// Only Idle to ScreenSwitchingOut to ScreenSwitchingIn and back to Idle is permitted;
		// Stateless throws when a trigger is fired in any other state, so each Fire below must
		// match the step reached.
		var sm = new StateMachine<State, Trigger>(State.Idle);
		sm.Configure(State.Idle).Permit(Trigger.SwitchScreenBegin,State.ScreenSwitchingOut);
		sm.Configure(State.ScreenSwitchingOut).Permit(Trigger.ScreenSwitchedOut,State.ScreenSwitchingIn);
		sm.Configure(State.ScreenSwitchingIn).Permit(Trigger.ScreenSwitchedIn,State.Idle);
		m_sm = sm;
	}

	ScreenCfg GetScreen(string screenName)
	{
		ScreenCfg cfg;
		if(!m_screenDict.TryGetValue(screenName,out cfg))
		{
			Debug.LogWarning("Screen not found: " + screenName);
			return null;
		}
		return cfg;
	}

	DialogCfg GetDialog(string dialogName)
	{
		DialogCfg cfg;
		if(!m_dialogDict.TryGetValue(dialogName,out cfg))
		{
			Debug.LogWarning("Dialog not found: " + dialogName);
			return null;
		}
		return cfg;
	}	
	
	void SetScreen(ScreenCfg screen, bool active)
	{
        foreach (var element in screen.elements)
            NGUITools.SetActive(element, active);

		if(screen.mainView != null)
            NGUITools.SetActive(screen.mainView, active);
	}

	IEnumerator SetDialog(DialogCfg dialog, bool active)
	{
		// With doAlpha the frame gets a 0-to-1 alpha tween of 0.2 seconds, UIUtility.PlayTweener
		// is given the open or close flag, and on close the coroutine waits that same 0.2 seconds
		// before deactivating the frame and background.
		if(dialog.doAlpha)
		{
			var ta = NGUITools.AddMissingComponent<TweenAlpha>(dialog.frame);
			if(ta != null)
			{
				ta.from = 0;
				ta.to = 1;
				ta.duration = 0.2f;
				ta.method = UITweener.Method.Linear;
				ta.ignoreTimeScale = false;
			}
			UIUtility.PlayTweener(dialog.frame,active);

			if(!active)
			{
				yield return new WaitForSeconds(0.2f);
			}
		}
		
		if(dialog.frame != null)
			NGUITools.SetActive(dialog.frame, active);
		if(dialog.backgroud != null)
			NGUITools.SetActive(dialog.backgroud, active);
	}

	public void ChangeUIStatus(bool value){
		if(MainUI!=null){
			foreach(Transform uiroot in MainUI){
				if(uiroot!=null){
					NGUITools.SetActive(uiroot.gameObject, value);
				}
			}
		}

		if(HideUI!=null){
			NGUITools.SetActive(HideUI.gameObject, !value);
		}
	}

	public void ChangeUIVisiable(bool visable)
	{
		//让场景摄像机能看到背景
		if(MainUI.Length < 1)
			return;
		Camera uiCamera = MainUI[0].GetComponent<Camera>();
		// Visible limits the camera to the NGUI layer; otherwise an empty layer list yields mask 0
		// and the camera draws nothing, letting the scene camera's background show.
		uiCamera.cullingMask = LayerMask.GetMask(visable == true ? new string[] { "NGUI" } : new string[] { });
	}

	public void  PreloadScreen( string screenName,object passby)
	{
        var cfg = GetScreen(screenName);
        if(cfg == null)
        {
            Debug.LogWarning("PreLoad Screen not found: " + screenName);
            return;
        }

		if(cfg.screen != null)
		{
			IGameScreenPreloadable preloadable = cfg.screen as IGameScreenPreloadable;
			if(preloadable != null)
			{
				preloadable.IGSP_Preload(passby);
			}
		}
	}

	GameObject LoadPrefab(string prefabPath,int uiRootIndex)
	{
		// A missing resource path returns null, which LoadScreenPrefab and LoadDialogPrefab report
		// as a failed load; an out-of-range root index below falls back to the first root.
		var p = Resources.Load(prefabPath, typeof(GameObject)) as GameObject;
		if(p == null)
		{
			return null;
		}

		if(uiRootIndex < 0 || uiRootIndex >= MainUI.Length)
		{
			uiRootIndex = 0;
		}

		GameObject parent = MainUI[uiRootIndex].gameObject;

		//load new one
		GameObject clone = NGUITools.AddChild(parent, p);

		if(p.layer != parent.layer)
			NGUITools.SetLayer(clone, parent.layer);

		if(clone == null)
		{
			return null;
		}

		return clone;
	}

	bool LoadScreenPrefab(ScreenCfg screen)
	{
		if(screen == null)
		{
			return false;
		}

		// A screen whose mainView is already set is kept as is; only a missing view is
		// instantiated, so each prefab is loaded at most once per config.
		if (screen.mainView == null)
		{
			GameObject clone = LoadPrefab(screen.prefab,screen.uiRootIndex);
			if(clone == null)
			{
				return false;
			}
			
			//refresh fields
			screen.mainView = clone;

			IGameScreen page = screen.mainView.GetComponent(typeof (IGameScreen)) as IGameScreen;
			if (page != null)
			{
				screen.screen = page;
			}
		}

		return true;
	}

	bool LoadDialogPrefab(DialogCfg dialog)
	{
		if(dialog == null)
		{
			return false;
		}
		
		if(dialog.frame == null)
		{
			GameObject clone = LoadPrefab(dialog.prefab,dialog.uiRootIndex);
			if(clone == null)
			{
				return false;
			}	
			
			//refresh fields
			dialog.frame = clone;
			
			IGameDialog dlg = dialog.frame.GetComponent(typeof (IGameDialog)) as IGameDialog;
			if (dlg != null)
			{
				dialog.dialog = dlg;
			}
		}
		return true;
	}

	public void SwitchScreen(string screenName,bool doTransition,object passby)
	{
		ScreenCfg screen = GetScreen(screenName);
		if(screen == null)
		{
			Debug.LogWarning("Screen not found: " + screenName);
			return;
		}

		//passby from member only when the passby is null
		var cachePassby = passby != null?passby : screen.passby;

		// Re-selecting the current screen only refreshes its passby, loading the prefab first if
		// needed; no state change or notification happens.
		if(m_currentScreen == screen)
		{
			if(m_currentScreen.screen == null)
			{
				LoadScreenPrefab(m_currentScreen);
			}

			if(m_currentScreen.screen != null)
			{
				m_currentScreen.screen.PassbyObject = cachePassby;
				m_currentScreen.passby = cachePassby;
			}

			if(Debug.isDebugBuild)
				Debug.Log("Screen already switch to: " + screenName);
			return;
		}

		

		// Only Idle permits a new switch, so a request made while another switch is still
		// transitioning is dropped with an error.
		if(!m_sm.CanFire(Trigger.SwitchScreenBegin))
		{
			Debug.LogError(string.Format("Can not switch screen to \"{0}\" on State {1} of \"{2}\"",screenName,m_sm.State,m_currentScreen.name));
			return;
		}

		m_transitionOutScreen = m_currentScreen;

		// Prefab screens are instantiated lazily, the first time they are switched to.
		if(screen.screen == null)
		{
			LoadScreenPrefab(screen);
		}

		m_transitionInScreen = screen;
		if(m_transitionInScreen.screen != null)
		{
			if(m_transitionInScreen.blur && m_transitionInScreen.mainView != null)
			{
				UIScreenBlur.Init(m_transitionInScreen.mainView);
			}

			//reset new passby
			m_transitionInScreen.screen.PassbyObject = cachePassby;
			m_transitionInScreen.passby = cachePassby;
		}

        // From here the state is ScreenSwitchingOut. If doTransition is set and the old screen's
        // BeginTransitionOut returns true, the method returns with the old screen still current;
        // that screen must later call OnScreenTransitionOutEnd to finish the switch.
        m_sm.Fire(Trigger.SwitchScreenBegin);
		GameUI.NotifyScreenSwitchBegin(
			m_transitionOutScreen != null ? m_transitionOutScreen.name : null
			,m_transitionInScreen.name);

		if (m_currentScreen != null)
		{
			if(m_currentScreen.screen != null
			   && doTransition
			   && m_currentScreen.screen.BeginTransitionOut())
			{
				return;
            }
            else
			{
				SetScreen(m_currentScreen, false);
            }
        }

		// No outgoing transition: the new screen becomes current and is shown at once, advancing
		// to ScreenSwitchingIn.
		m_currentScreen = screen;
        SetScreen(screen, true);

		m_sm.Fire(Trigger.ScreenSwitchedOut);

		if(screen.screen != null 
			&& doTransition)
		{
			// A true result leaves the machine in ScreenSwitchingIn until the screen calls
			// OnScreenTransitionInEnd, which sends the end notification.
			bool hasTransition = screen.screen.BeginTransitionIn();
			if(hasTransition)
			{
				return;
			}
		}

		if(screen.screen != null)
		{
			screen.screen.OnVisibleWithoutTransition();
		}

		m_sm.Fire(Trigger.ScreenSwitchedIn);

		GameUI.NotifyScreenSwitchEnd(
			m_transitionOutScreen != null ? m_transitionOutScreen.name : null
			,m_transitionInScreen.name);
    }

	public void OnScreenTransitionOutEnd()
	{
		// Invoke with zero delay runs the rest later in Unity's Invoke pass instead of inside the
		// screen's own callback.
		Invoke("ScreenTransitionOutEndInvoked",0);
	}

	void ScreenTransitionOutEndInvoked()
	{
		if(m_transitionInScreen == null)
		{
			return;
		}

		// m_currentScreen still holds the outgoing screen here, so it is hidden before being
		// replaced.
		SetScreen(m_currentScreen, false);
		m_currentScreen = m_transitionInScreen;
		SetScreen(m_transitionInScreen, true);
		
		m_sm.Fire(Trigger.ScreenSwitchedOut);

		if(m_transitionInScreen.screen != null)
		{
			// The incoming transition is tried without checking doTransition, since this path is
			// only reached when doTransition was true.
			bool hasTransition = m_transitionInScreen.screen.BeginTransitionIn();
			if(hasTransition)
			{
				return;
			}
		}

		if(m_transitionInScreen.screen != null)
		{
			m_transitionInScreen.screen.OnVisibleWithoutTransition();
		}
		
		m_sm.Fire(Trigger.ScreenSwitchedIn);
		
		GameUI.NotifyScreenSwitchEnd(
			m_transitionOutScreen != null ? m_transitionOutScreen.name : null
			,m_transitionInScreen.name);
	}

	public void OnScreenTransitionInEnd()
	{
		Invoke("ScreenTransitionInEndInvoked",0);
	}

	void ScreenTransitionInEndInvoked()
	{
		// Valid only while in ScreenSwitchingIn, which is reached after BeginTransitionIn returned
		// true.
		m_sm.Fire(Trigger.ScreenSwitchedIn);

		GameUI.NotifyScreenSwitchEnd(
			m_transitionOutScreen != null ? m_transitionOutScreen.name : null
			,m_transitionInScreen.name);
	}

	public GameUI.OpenDialogResult OpenDialog(string dialogName,object passby)
	{
		DialogCfg dialog = GetDialog(dialogName);
		if(dialog == null)
		{
			return GameUI.OpenDialogResult.NotFound;
		}

		if(dialog.frame == null)
		{
			if(!LoadDialogPrefab(dialog))
			{
				Debug.LogError(string.Format("Invalid dialog \"{0}\": dialog frame not set",dialogName));
				return GameUI.OpenDialogResult.NotFound;
			};
		}

		var cachePassby = passby != null? passby : dialog.passby;

		// An empty stack reads as int.MaxValue, so any dialog opens. With a priority-5 dialog on
		// top, a priority-3 dialog opens over it, while priority 5 or 7 is queued.
		var curPriority = PeekDialogStack();
		
		if(dialog.priority < curPriority)
		{
			PushDialogStack(dialog);
            StartCoroutine(SetDialog(dialog, true));

			if(dialog.dialog != null)
			{
				dialog.dialog.OnOpen(cachePassby);
				dialog.passby = cachePassby;
			}

			GameUI.NotifyDialogOpen(dialogName);
			return GameUI.OpenDialogResult.Success;
		}
		else
		{
			if(AppendDialogRequest(dialogName,dialog.priority,cachePassby))
			{
				return GameUI.OpenDialogResult.Queued;
			}
			else
			{
				return GameUI.OpenDialogResult.QueueFull;
			}
		}
	}

    public void CloseDialog(string dialogName)
	{
		var dialog = GetDialog(dialogName);
		if(dialog == null)
		{
			return;
		}
		
		// A dialog that is not open may still be waiting: the first queued request with that name
		// is removed and nothing else happens.
		if(!PopDialogStack(dialog))
		{
			var req = m_dialogRequests.FindAll(new Predicate<DialogRequest>(c => c.name == dialogName)).GetEnumerator();
			if(req != null && req.MoveNext())
				RemoveItem(m_dialogRequests, req.Current);

			return;
		}
		
		// A waiting request is retried on a later Invoke, after this close has already taken the
		// dialog off the stack.
		if(PeekDialogRequest() < int.MaxValue)
		{
			Invoke("OpenQueuedDialog",0);
		}

		// When OnClose returns true the dialog is left active, and hiding it is up to that dialog.
		if(dialog.dialog != null && dialog.dialog.OnClose())
		{
			return;
		}
        
		StartCoroutine(SetDialog(dialog,false));
	}

	void OpenQueuedDialog()
	{
		if(m_dialogRequests.Count <= 0)
		{
			return;
		}
		
		var priority = PeekDialogRequest();
		var curPriority = PeekDialogStack();
		
		// The best waiting request must outrank the new top; for example, a queued priority 4
		// stays queued while a priority-2 dialog is still open.
		if(priority >= curPriority)
		{
			return;
		}
		
		// RemoveFirst takes the lowest priority number; OpenDialog then succeeds because the check
		// above matches its own.
		DialogRequest req = m_dialogRequests.RemoveFirst();
		Assert.Check(req != null);
		Assert.Check(OpenDialog(req.name,req.passby) == GameUI.OpenDialogResult.Success);
	}

	int PeekDialogStack()
	{
		if(m_dialogStack.Count == 0)
			return int.MaxValue;
		
		return m_dialogStack.GetFirst().priority;
	}

	public string GetCurDialogName()
	{
		if(m_dialogStack.Count == 0)
			return null;
		return m_dialogStack.GetFirst().name;
	}
	
	void PushDialogStack(DialogCfg dialog)
	{
		m_dialogStack.Add(dialog);
	}
	
	bool PopDialogStack(DialogCfg dialog)
	{
		return RemoveItem(m_dialogStack, dialog);
	}

	// OrderedBag.Remove takes out the first item that compares equal, here one of the same priority,
	// which may be another; this takes out the item itself and puts the others of its priority back
	// in their order.
	static bool RemoveItem<T>(OrderedBag<T> bag, T item) where T : IComparable<T>
	{
		// Example: bag A(3), B(3), C(5), removing B: same becomes [A]; removing two priority-3
		// items takes out both A and B, whichever each call finds, and AddMany puts A back,
		// leaving A and C. An item not among those of its priority returns false with the bag
		// unchanged.
		var same = new List<T>(bag.FindAll(new Predicate<T>(c => c.CompareTo(item) == 0)));
		if(!same.Remove(item))
			return false;
		foreach (var s in same)
			bag.Remove(s);
		bag.Remove(item);
		bag.AddMany(same);
		return true;
	}
	
	int PeekDialogRequest()
	{
		if(m_dialogRequests.Count == 0)
			return int.MaxValue;
		
		return m_dialogRequests.GetFirst().priority;
	}
	
	bool AppendDialogRequest(string name,int priority,object passby)
	{
		// At 16 waiting requests the new one is refused with a warning, and OpenDialog reports
		// QueueFull.
		if(m_dialogRequests.Count >= DIALOG_QUEUE_SIZE)
		{
			Debug.LogWarning(string.Format("Failed to append dialog request \"{0}\". Dialog request queue is full. Max allowed number of queued requests is {1}.",name,DIALOG_QUEUE_SIZE));
			return false;
		}
		else
		{
			m_dialogRequests.Add(new DialogRequest(name,priority,passby));
			return true;
		}
	}

	enum State
	{
		Idle,
		ScreenSwitchingOut,
		ScreenSwitchingIn
	}
	
	enum Trigger
	{
		SwitchScreenBegin,
		ScreenSwitchedOut,
		ScreenSwitchedIn,
	}
}
