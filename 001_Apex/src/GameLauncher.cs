/*
 * Drives the startup sequence as a coroutine and reports it as a two-step weighted task. It plays
 * the intro tweeners one after another, loads the built-in localization prefab and the launcher
 * scene, destroys the placeholder objects, and shows the title disclaimer screen with itself as
 * the progress source. It then loads the core scene as step 0 and mirrors GameCore's task progress
 * as step 1. While ResourceMgr is downloading or initializing, the screen is pointed at
 * ResourceMgr instead, and it is switched back once ResourceMgr moves on.
 */
using System.Collections;
using I2.Loc;
using UnityEngine;
using UnityEngine.SceneManagement;
using net.velmevel.proto;

public class GameLauncher : MonoBehaviour, ITask, IDisableObfuscation
{
	public static readonly string LOCALIZATION = "Localization";

	public GameObject[] tempObjects;              // To destroy.
	public UITweener[] launchTweeners;

	private int m_step = 0;
	private int m_totalWeight = 0;
	private float m_stepProgress = 0.0f;
	private string m_stepDescription = "Loading ...";

	/// <summary>
	/// Relative weight of each step in TaskProgress: the core scene load counts for 2 of 10 and the
	/// GameCore task for 8 of 10.
	/// </summary>
	static int[] STEP_WEIGHTS =
	{
		2,
		8,
	};

	private void Awake()
	{
		// Initialize Screen.orientation
		SetScreenOrientation();

		DontDestroyOnLoad(gameObject);
	}

	private void Start()
	{
		// Must be set before TaskProgress is read, because TaskProgress divides by this total.
		m_totalWeight = CalcTotalWeight();

		StartCoroutine("LaunchGameProcess");
	}

	private void SetScreenOrientation()
	{
		Screen.autorotateToLandscapeLeft = true;
		Screen.autorotateToLandscapeRight = true;
		Screen.autorotateToPortrait = false;
		Screen.autorotateToPortraitUpsideDown = false;
		Screen.orientation = ScreenOrientation.AutoRotation;
	}

	private IEnumerator LaunchGameProcess()
	{
		yield return null;

		yield return null;

		// animation elements

		for (var i = 0; i < launchTweeners.Length; i++)
		{
			var t = launchTweeners[i];
			if (t == null)
			{
				continue;
			}

			t.Play(true);

			yield return new WaitForSeconds(t.duration);
		}

		InitBuiltinLocalization();

		m_step = 0;
		m_stepProgress = 0.0f;
		m_stepDescription = ScriptLocalization.Get(CommonTerms.LOADING);
		if (!GameUI.IsReady)
		{
			yield return SceneManager.LoadSceneAsync(SceneUtility.Launcher, LoadSceneMode.Additive);
		}

		// clean up

		foreach (var obj in tempObjects)
		{
			Destroy(obj);
		}

		yield return null;

		GameUI.SwitchScreen(ScreenName.TitleDisclaimer, false, new UIScreenLoadingPassby(this), string.Empty);

		yield return null;

		yield return null;

		// Load core scene.
		if (GameCore.Instance == null)
		{
			var asyncLoadSceneOperation = SceneManager.LoadSceneAsync(SceneUtility.Core, LoadSceneMode.Additive);
			while (!asyncLoadSceneOperation.isDone)
			{
				yield return new WaitForSeconds(0.0f);

				m_stepProgress = asyncLoadSceneOperation.progress;
			}
		}

		m_step++;
		m_stepProgress = 0.0f;
		m_stepDescription = ScriptLocalization.Get(CommonTerms.CONNECTING);

		var waitForResourceMgr = false;

		// Assumes the core scene has created GameCore.Instance by now; the loop ends once GameCore
		// reports progress of 1 or more.
		while (m_stepProgress < 1.0f)
		{
			yield return null;

			m_stepProgress = GameCore.Instance.TaskProgress;
			m_stepDescription = GameCore.Instance.TaskDescription;

			var resourceMgr = ResourceMgr.Instance;
			if (resourceMgr != null)
			{
				var rmState = resourceMgr.CurrentState;
				// waitForResourceMgr remembers that the screen currently tracks ResourceMgr, so
				// each screen switch happens once per state change rather than every frame.
				if (waitForResourceMgr)
				{
					if (rmState == ResourceMgr.State.Fini || rmState == ResourceMgr.State.Updated ||
					    rmState == ResourceMgr.State.Preloading || rmState == ResourceMgr.State.AllDone)
					{
						waitForResourceMgr = false;
						GameUI.SwitchScreen(ScreenName.TitleDisclaimer, false, new UIScreenLoadingPassby(this), string.Empty);
					}
				}
				else if (rmState == ResourceMgr.State.DownloadingAssets ||
				    rmState == ResourceMgr.State.DownloadingHotUpdates ||
				    rmState == ResourceMgr.State.Initializing)
				{
					waitForResourceMgr = true;
					GameUI.SwitchScreen(ScreenName.TitleDisclaimer, false, new UIScreenLoadingPassby(resourceMgr), string.Empty);
				}
			}
		}

		// Step 2 is past the last weight, so TaskProgress now reports exactly 1.
		m_step++;
		m_stepProgress = 0.0f;
	}

	private static void InitBuiltinLocalization()
	{
		LocalizationManager.GlobalSources = new string[0];
		var prefab = Resources.Load(LOCALIZATION, typeof(GameObject)) as GameObject;
		if (prefab == null)
		{
			Debug.LogError("Failed to load builtin localization in Resources named as \"" + LOCALIZATION + "\"!");
			return;
		}
		var obj = Object.Instantiate(prefab);
		obj.name = "BuiltinLocalization";
		Object.DontDestroyOnLoad(obj);

		// Kept so DestroyBuiltinLocalization can remove this persistent instance later; that
		// method does nothing when no instance was loaded.
		s_builtinLocalization = obj;

		string language = LocalizationManager.CurrentLanguage;
		Debug.Log("CurrentLanguage: \""  + language + "\"");
	}

	private static GameObject s_builtinLocalization = null;

	public static void DestroyBuiltinLocalization()
	{
		if (s_builtinLocalization == null)
			return;

		Object.DestroyImmediate(s_builtinLocalization);

		s_builtinLocalization = null;
	}

	public bool TaskHasProgress { get { return true; } }
	public float TaskProgress { get { return CalcTotalProgress(m_step, m_stepProgress); } }

	private int CalcTotalWeight()
	{
		int tot = 0;
		foreach (var w in STEP_WEIGHTS)
		{
			tot += w;
		}
		return tot;
	}

	/// <summary>
	/// Sums the weights of finished steps, then adds the current step's weight scaled by its
	/// progress. Example with weights 2 and 8: step 1 at 0.5 gives (2 + 8 × 0.5) / 10 = 0.6, and
	/// step 2 gives 10 / 10 = 1.
	/// </summary>
	private float CalcTotalProgress(int step, float stepProgress)
	{
		float w = 0;
		for (int i = 0; i < step; i++)
		{
			w += STEP_WEIGHTS[i];
		}
		if (step >= STEP_WEIGHTS.Length)
		{
			return w / m_totalWeight;
		}
		w += STEP_WEIGHTS[step] * stepProgress;
		return w / m_totalWeight;
	}

	public string TaskDescription
	{
		get { return m_stepDescription; }
	}
}
