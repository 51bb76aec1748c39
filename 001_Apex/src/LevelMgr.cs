/*
 * Switches the game between levels one at a time. A level is either a Unity scene that can be
 * streamed or a level prefab from Resources, which is kept in an LRU ObjectCache for reuse.
 * LoadLevelAsync claims the single load slot and starts the _LoadLevelAsync coroutine, which
 * raises onLoadingBegin, swaps the level, calls the caller's onLoaded, waits on an optional
 * post-load ITask and then raises onLoadingEnd. Progress is reported through the ITask members as
 * the finished step weights plus the current step's weight times its progress. Cache evictions set
 * a static flag, and the next load pass then unloads unused assets.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

#pragma warning disable 0618 // Application.CanStreamedLevelBeLoaded Obsolete
public class LevelMgr : MonoBehaviour, ITask
{
	public delegate void LevelLoadedHandler(bool error);
	
	public event System.Action<string, string> onLoadingBegin;
	public event System.Action<string> onLoadingEnd;


	public const float LOADING_BEGIN_WAIT_TIME = 0.5f;

	private const string SCENE_EMPTY = "Empty";

	private const float POST_LOAD_TASK_STEP_TOTAL_PROGRESS = 0.5f;

	////////////////////////////////////////////////////////////////////////////
	// static
	////////////////////////////////////////////////////////////////////////////
	private static LevelMgr s_instance = null;

	/// <summary>
	/// Creates the manager GameObject on first access; Awake then marks it DontDestroyOnLoad, so
	/// the same instance lives across scene changes.
	/// </summary>
	public static LevelMgr Instance
	{
		get
		{
			if(s_instance == null)
			{
				GameObject go = new GameObject( j.StringTable.Get(65651) );
				s_instance = go.AddComponent<LevelMgr>();
			}
			return s_instance;
		}
	}
	
	/// <summary>
	/// Set by _UnloadOne when the cache evicts a level. The next load pass reads it and clears it,
	/// either before swapping levels or after the post-load task.
	/// </summary>
	private static bool s_needUnloadUnusedAssets = false;
	public static void SetNeedUnloadUnusedAssets()
	{
		s_needUnloadUnusedAssets = true;
	}


	////////////////////////////////////////////////////////////////////////////
	// members
	////////////////////////////////////////////////////////////////////////////
	private string m_levelName = null;
	private string m_previousLevelName = null;
	private string m_levelSceneName = null;
	private string m_previousLevelSceneName = null;
	private string m_localizedName = null;
	private AsyncOperation m_levelLoadOp = null;
	private bool m_loading = false;

	private ITask m_postLoadTask = null;
	private bool m_waitingForPostLoadTask = false;
	// Counts the loads begun, so a coroutine knows when a newer load has taken over.
	private int m_loadCount = 0;

	

	private GameObject m_activeLevel = null;
	/// <summary>
	/// LRU cache of level prefab instances keyed by scene name. Its size limit comes from a
	/// configuration key that ends in the device memory class (default 4), and its hit-ratio report
	/// interval from another key (default 10); evicted entries go to _UnloadOne.
	/// </summary>
	private ObjectCache m_cache = new ObjectCache( j.StringTable.Get(49753), GameCore.Configuration.GetInt(j.StringTable.Get(65792) + DeviceProbe.GetSystemMemoryClass(),4), GameCore.Configuration.GetInt(j.StringTable.Get(65829),10), _UnloadOne );
	
	////////////////////////////////////////////////////////////////////////////
	// Loading Progress measurement
	private float m_processedProgress = 0;
	/// <summary>
	/// Weight of the step now running; TaskProgress adds this times the current operation's
	/// progress to m_processedProgress.
	/// </summary>
	private float m_stepTotalProgress = 1;

	////////////////////////////////////////////////////////////////////////////

	public GameObject Current
	{
		get
		{
			if( m_activeLevel != null && m_activeLevel.activeSelf )
			{
				return m_activeLevel;
			}
			return null;
		}
	}
	
	void Awake()
	{
		m_levelLoadOp = null;
		GameObject.DontDestroyOnLoad( this.gameObject );
	}

	public bool IsLoading
	{
		get { return m_loading; }
	}
	
	public float LoadingProgress
	{
		get
		{
			// Reports only the raw progress of the current async operation, without step weights.
			// It gives 0 while no operation is set, as when a level comes from the cache;
			// TaskProgress gives the combined figure.
			if( !m_loading )
			{
				return 1.0f;
			}
			else
			{
				return m_levelLoadOp?.progress ?? 0f;
			}
		}
	}
	
	////////////////////////////////////////////////////////////////////////////

	public void ClearCache()
	{
        if (m_activeLevel != null)
        {
            GameObject.Destroy( m_activeLevel );
		    m_activeLevel = null;
        }

		m_cache.Clear();
	}


	public bool LoadLevelAsync( string levelName,
                               LevelLoadedHandler onLoaded,
                               string localizedName = null,
                               ITask postLoadTask = null )
	{
		// if level is not ready
		if( m_loading )
		{
			return false;
		}

		// m_loading is cleared as soon as the level is in place, before the post-load task ends,
		// so a new load can be accepted while an older coroutine still waits. m_loadCount lets
		// that older coroutine see this and stop.
		m_loading = true;
		m_loadCount++;

		m_processedProgress = 0;
		m_stepTotalProgress = 1;

		// The previous scene name is kept so _LoadLevelAsync can decide whether to load an
		// intermediate scene first.
		m_previousLevelName = m_levelName;
		m_previousLevelSceneName = m_levelSceneName;
		m_levelName = levelName;
		m_localizedName = localizedName;
      
        m_postLoadTask = postLoadTask;
        m_waitingForPostLoadTask = false;

		StartCoroutine( _LoadLevelAsync( levelName, onLoaded ) );
		return true;
	}

#pragma warning disable 0168 // variable declared but not used.
#pragma warning disable 0219 // variable assigned but not used.

	IEnumerator _LoadLevelAsync( string levelName, LevelLoadedHandler onLoaded )
	{
		int load = m_loadCount;
        float beginTime = DebugUtility.Now;
        string content = j.StringTable.Get(103969) + levelName;

		// for UI display
		yield return new WaitForEndOfFrame();

		if( onLoadingBegin != null )
		{
			onLoadingBegin( levelName, m_previousLevelName );
		}

		yield return new WaitForSeconds(LOADING_BEGIN_WAIT_TIME);

		if( s_needUnloadUnusedAssets )
		{
			s_needUnloadUnusedAssets = false;
			float unloadBeginTime = DebugUtility.Now;
			yield return Resources.UnloadUnusedAssets();
		}
		
		
		////////////////////////////////////////////////////////////////////////
		bool error = false;

		// A name of the form A@B loads scene or prefab A and hands B to SceneVisualMgr as the
		// setting name; without '@' the setting name is null.
		string[] splits = levelName.Split('@');
		string sceneName = splits[0];
		m_levelSceneName = sceneName;
		string settingName = null;
		if( splits.Length > 1 )
		{
			settingName = splits[1];
		}
		SceneVisualMgr.LoadingSettingName = settingName;

		// deactivate first to avoid unnecessary resources loading
		if( m_activeLevel != null )
		{
			m_activeLevel.SetActive( false );
			m_activeLevel = null;
		}

		// give time for deactivation
		yield return new WaitForEndOfFrame();

		// Share of the bar reserved for the post-load task: 0.5 when one was given, else 0, so the
		// loading steps split the rest.
		float oldLoadingStepTask1TotalProgress = (m_postLoadTask != null) ? POST_LOAD_TASK_STEP_TOTAL_PROGRESS : 0.0f;

		bool isFromCache = false;

		// Names Unity can load as a scene load directly and get the whole remaining share;
		// anything else is treated as a level prefab.
		if( Application.CanStreamedLevelBeLoaded( sceneName ) )
		{
			float loadSceneBeginTime = DebugUtility.Now;
			m_stepTotalProgress = 1.0f - oldLoadingStepTask1TotalProgress;
			try
			{
				m_levelLoadOp = SceneManager.LoadSceneAsync( sceneName );
			}
			catch( System.Exception e )
			{
				error = true;
				Debug.LogError( j.StringTable.Get(104005) + sceneName + j.StringTable.Get(104062) + e.Message );
			}
			yield return m_levelLoadOp;
		}
		else
		{
			////////////////////////////////////////////////////////////////
			// normal case
			m_processedProgress = 0.0f;

			// The intermediate scene is loaded only when the previous scene name matches one of
			// the names in _needWaitFor. It then fills the first 0.15 of the bar; otherwise this
			// step weighs nothing.
			if( !_needWaitFor(m_previousLevelSceneName, m_levelSceneName) )
			{
				float loadEmptySceneBeginTime = DebugUtility.Now;
				m_levelLoadOp = SceneManager.LoadSceneAsync( j.StringTable.Get(42249) );
				m_stepTotalProgress = 0.15f;
				yield return m_levelLoadOp;
			}
			else
			{
				m_stepTotalProgress = 0.0f;
			}


			GameObject level = null;
			if( !m_cache.TryGet( sceneName, out var levelAsObj ) )
			{
                float loadLevelBeginTime = DebugUtility.Now;
				string levelPrefabPath = j.StringTable.Get(103990) + sceneName;
				ResourceRequest request = Resources.LoadAsync<GameObject>( levelPrefabPath );

                m_levelLoadOp = request;
				m_processedProgress += m_stepTotalProgress;
				// Trace with a post-load task and the intermediate scene: processed becomes 0.15
				// and this step weighs 1 - 0.5 - 0.15 = 0.35, so the prefab load fills the bar up
				// to 0.5.
				m_stepTotalProgress = 1.0f - oldLoadingStepTask1TotalProgress - m_processedProgress;
				yield return m_levelLoadOp;

				UnityEngine.Object prefab = request.asset;
				if( prefab == null )
				{
					Debug.LogError( j.StringTable.Get(102558) + levelPrefabPath + j.StringTable.Get(32703) );
				}
				else
				{
					level = GameObject.Instantiate( prefab ) as GameObject;
					level.name = prefab.name;
					// Parenting under the DontDestroyOnLoad manager keeps the instance alive
					// through scene loads, which lets the cache reuse it later.
					level.transform.parent = LevelMgr.Instance.transform;
				}

				m_cache.Add( sceneName, level );
			}
			else
			{
				// Cached levels were only deactivated when left, so reuse just reactivates them.
				isFromCache = true;
				level = levelAsObj as GameObject;
				if( level != null )
				{
					level.SetActive( true );
				}
			}

			if( level != null )
			{
				m_activeLevel = level;
			}
			else
			{
				error = true;
			}
		}
		////////////////////////////////////////////////////////////////////////

		m_loading = false;
		// From here the post-load task owns the rest of the bar. With a task the progress is 0.5
		// plus 0.5 times its progress; without one, processed is already 1 and TaskProgress
		// reports 1.
		m_processedProgress = 1 - oldLoadingStepTask1TotalProgress;
		m_stepTotalProgress = 0.5f;
		m_levelLoadOp = null;

		// Set before onLoaded, so during that callback TaskProgress and TaskDescription already
		// follow the post-load task.
		m_waitingForPostLoadTask = ( m_postLoadTask != null );
		if( onLoaded != null )
		{
			onLoaded( error );
		}
		
		
		//////////////////////////////////////////////////////////////////////
		// wait until post load finished
		//////////////////////////////////////////////////////////////////////
		yield return new WaitForEndOfFrame();
		float postLoadBeginTime = DebugUtility.Now;
		
		// A post-load task that reports no progress is not waited for; one whose progress never
		// reaches 1 keeps this coroutine waiting until another load begins.
		while( load == m_loadCount && m_postLoadTask != null && m_postLoadTask.TaskHasProgress && ( m_postLoadTask.TaskProgress < 1.0f ) )
		{
			yield return new WaitForEndOfFrame(); 
		}

		// A load begun meanwhile (from onLoaded, say) owns the post-load task and the end.
		if( load != m_loadCount )
		{
			yield break;
		}
		
		m_postLoadTask = null;
		m_waitingForPostLoadTask = false;
		m_processedProgress = 1.0f;
		//////////////////////////////////////////////////////////////////////
		

		if( s_needUnloadUnusedAssets )
		{
			s_needUnloadUnusedAssets = false;
			float unloadAfterPostLoadBeginTime = DebugUtility.Now;
			yield return Resources.UnloadUnusedAssets();
		}
		
		System.GC.Collect();
		yield return new WaitForEndOfFrame();
		
        if (this.onLoadingEnd != null)
        {
            this.onLoadingEnd(levelName);
        }

		float loadingTime = (DebugUtility.Now - beginTime);
		string module = j.StringTable.Get(104091) + sceneName.ToUpper();
		if(isFromCache) module += j.StringTable.Get(104108);
		OIxnelix.TraceServiceMonitoring(module, loadingTime);
	}

	/// <summary>
	/// Eviction callback for m_cache: destroys the level instance and flags that unused assets
	/// should be unloaded on the next load pass.
	/// </summary>
	private static void _UnloadOne(string path, Object obj)
	{
		GameObject.Destroy(obj);
		SetNeedUnloadUnusedAssets();
		Debug.Log( j.StringTable.Get(65668) + path + j.StringTable.Get(32703) );
	}
	
	/// <summary>
	/// Returns false, which makes the caller load the intermediate scene, only when previousLevel
	/// equals one of three table entries. Any other name returns true, including null on the first
	/// load.
	/// </summary>
	private static bool _needWaitFor(string previousLevel, string currentLevel)
	{
		if( previousLevel == j.StringTable.Get(65715) ||
		    previousLevel == j.StringTable.Get(65744) ||
		    previousLevel == j.StringTable.Get(54618) )
		{
			return false;
		}
		return true;
	}

    // ITask
    public bool TaskHasProgress
    {
        get { return true; }
    }

    public float TaskProgress
    {
        get
        {
            // Example with a post-load task at 40%: 0.5 + 0.5 × 0.4 = 0.7.
            if (m_processedProgress < 1.0f)
            {
                float postLoadProgress = 0;
                if (m_waitingForPostLoadTask)
                {
                    postLoadProgress = (m_postLoadTask != null) ? m_postLoadTask.TaskProgress : 0.0f;
                }
                else
                {
                    postLoadProgress = m_levelLoadOp?.progress ?? 0.0f;
                }

                return m_processedProgress + m_stepTotalProgress * postLoadProgress;
            }
            else
            {
                return 1.0f;
            }
        }
    }

    public string TaskDescription
    {
        get
        {
            // While a post-load task is pending, its own description is shown. Otherwise a
            // localized format string is filled with the localized name, falling back to the raw
            // level name, including any @ suffix.
            if (m_waitingForPostLoadTask)
            {
                if (m_postLoadTask != null)
                {
                    return m_postLoadTask.TaskDescription;
                }
            }

            string infoLoading = I2.Loc.ScriptLocalization.Get( j.StringTable.Get(65765), false );
            string levelName = string.IsNullOrEmpty(m_localizedName) ? m_levelName : m_localizedName;
            return string.Format(infoLoading, levelName);
        }
    }
	
#pragma warning restore 0168
#pragma warning restore 0219
}
#pragma warning restore 0618
