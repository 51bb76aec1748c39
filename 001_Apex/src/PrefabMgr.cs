/*
 * Caches assets loaded from downloaded asset bundles and hands out instances of them, reusing
 * deactivated copies from a pool kept per asset. RequestLoadPrefab queues requests, and each
 * LoadingQueueUpdate call starts one of them as a coroutine. That coroutine downloads the bundle
 * with retries and stores the loaded asset through AddPreloadedGameObject. The cache pairs a
 * name-keyed dictionary with a list ordered from least to most recently added, and drops the
 * oldest entries with their bundles once it grows past its limit. Instances come back through
 * their name with the clone suffix stripped.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class PrefabMgr : MonoBehaviour {

	/// <summary>
	/// Stores an asset under its name. When the name is already cached, it only moves the existing
	/// entry to the end of the list so that entry is evicted last, and the passed www is not kept.
	/// A null asset is ignored.
	/// </summary>
	public void AddPreloadedGameObject(Object gameObject, WWW www)
	{
		if( gameObject == null )
		{
			return;
		}
		
		LoadedAsset la = null;	

		if(m_loadedGameObjectDictionary.TryGetValue(gameObject.name, out la))
		{
			m_loadedGameObjectList.Remove(la);
			m_loadedGameObjectList.Add(la);

		}
		else
		{
			
			
			// Trimming only starts above 120 entries and cuts back to 80 before the new entry is
			// added. With 121 entries, the 41 oldest at the list front are released, and 81 remain
			// after the add.
			if( m_loadedGameObjectList.Count > c_maxGameObjectsSize )
			{
				int numberToRelease = m_loadedGameObjectList.Count - c_resetObjectsSize;
				
				for( int i = 0; i < numberToRelease; ++i )
				{
					LoadedAsset asset = (LoadedAsset)m_loadedGameObjectList[i];
					string assetName = string.Empty;

				
					// Entries whose object is gone are removed under the key they were stored with.
					if(asset.m_object != null)
					{
						assetName = asset.m_object.name;
					}
					else
					{
						foreach( KeyValuePair<string, LoadedAsset> pair in m_loadedGameObjectDictionary )
						{
							if( pair.Value == asset )
							{
								assetName = pair.Key;
								break;
							}
						}
					}
					
					if( asset.m_www != null )
					{					
						if( asset.m_www.assetBundle != null )
						{						
							// Unload(true) also unloads the assets already loaded from the bundle,
							// including this entry's cached object.
							asset.m_www.assetBundle.Unload(true);
						}
						
						asset.m_www.Dispose();
						asset.m_www = null;
					}
					
					Debug.Log("Unloading prefab " + assetName);
					
					m_loadedGameObjectDictionary.Remove( assetName  );
				}
				
				// Dictionary keys are removed one by one inside the loop. The list entries go in
				// one block afterwards so the indices read in the loop stay valid.
				m_loadedGameObjectList.RemoveRange(0, numberToRelease);

			}
			
			
			la = new LoadedAsset(gameObject, www);
			
			m_loadedGameObjectDictionary[gameObject.name] = la;
			
			
			m_loadedGameObjectList.Add(la);
		}
	}

    /// <summary>
    /// Returns an instance of the cached asset called name, taken from its pool or newly
    /// instantiated. If name is not cached, it instantiates the Resources asset defaultName
    /// instead, and returns null when that is missing too.
    /// </summary>
    public GameObject LoadPrefab( string name , string defaultName)
    {
        GameObject ret = null;
            
        GameObject resourceGameObject = null;
        LoadedAsset la = null;
                        
        if( m_loadedGameObjectDictionary.TryGetValue(name, out la ) )
        {
            ret = la.Generate();
        }
        else
        {           
            resourceGameObject = (GameObject) Resources.Load( defaultName );
            
            if( resourceGameObject != null )
            {
                ret = Instantiate( resourceGameObject ) as GameObject;
            }
        }       
        
        return ret;
    }
      


    /// <summary>
    /// Returns true only when name is cached with a live asset and an instance was produced.
    /// originalObject is the cached asset itself, not the instance, and both outputs stay null on
    /// failure.
    /// </summary>
    public bool LoadPrefab( string name, out GameObject originalObject, out GameObject instantiateObject)
    {
        originalObject = null;
        instantiateObject = null;
        
        LoadedAsset la = null;    
        
        if( m_loadedGameObjectDictionary.TryGetValue(name, out la ) )
        {
            if (la.m_object != null)
            {
                originalObject = la.m_object as GameObject;
                instantiateObject = la.Generate();
                
                if (instantiateObject)
                    return true;        
            }
        }
        
        return false;
    }

    public Texture GetLoadedTexture(string inName)
    {
        LoadedAsset la = null; 
        if(m_loadedGameObjectDictionary.TryGetValue(inName, out la))
        {
            Texture re = la.m_object as Texture;
            return re;
        }
        return null;
    }

    public void RecyclePrefab( GameObject inObject )
    {
        if( inObject == null )
        {
            return;
        }
        
        string generatedName = inObject.name;
        // Instantiate names copies like "Tree(Clone)", so cutting at the last "(Clone)" gives
        // "Tree", the cache key of the asset the copy came from.
        generatedName = generatedName.Substring( 0, generatedName.LastIndexOf("(Clone)") );
      
        LoadedAsset la = null;
        
        if(m_loadedGameObjectDictionary.TryGetValue(generatedName, out la ))
        {
            la.Recycle( inObject );
        }
        else
        {
            Destroy( inObject );
        }
    }

        private const int c_maxGameObjectsSize = 120;
    private const int c_resetObjectsSize = 80;
    
    public const int kRetryCount = 3;

    private static PrefabMgr s_instance;
    
    /// <summary>
    /// Holds the same LoadedAsset objects as the dictionary, oldest first; eviction reads from its
    /// front.
    /// </summary>
    private ArrayList m_loadedGameObjectList;
    private Dictionary<string, LoadedAsset> m_loadedGameObjectDictionary;
    
    /// <summary>
    /// Loads that have started, in start order; a keepOrder load waits until it sits at index 0.
    /// </summary>
    private ArrayList m_loadingAssets;
    
    private Queue    m_loadingQueue;


    public delegate void PrefabLoadEvent(string name);

    public class LoadingAsset 
    {
        public WWW  m_www;
        public string   m_name;
        public bool     m_isReady;
        public PrefabLoadEvent m_prefabLoadedCallback;
        public bool m_multipleEntries;

        public LoadingAsset(string name)
        {
            m_name = name;
            
            m_www = null;
            m_isReady = false;
            m_multipleEntries = false;
        }
    }


    public class LoadedAsset
    {
        public Object m_object;
        public WWW    m_www;
        
        protected List<GameObject> m_recycle;
            
        public LoadedAsset( Object inObject, WWW inWWW )
        {
            m_object = inObject;
            
            m_www = inWWW;
            
            m_recycle = new List<GameObject>();
        }
        
        /// <summary>
        /// Pops from the end of the pool and skips pooled objects that compare as null because they
        /// were destroyed while pooled. It instantiates a fresh copy only when none is left, and
        /// the result is always activated.
        /// </summary>
        public GameObject Generate()
        {
            GameObject ret = null;
            
            while( ret == null && m_recycle.Count > 0 )
            {
                int lastIndex = m_recycle.Count - 1;
                
                ret = m_recycle[lastIndex];
                
                m_recycle.RemoveAt( lastIndex );
            }   
            
            if( ret == null )
            {
                ret = Instantiate( m_object) as GameObject;
            }
            
            ret.SetActive( true );
            
            return ret;         
        }
        
        /// <summary>
        /// Detaches the object from its parent and deactivates it, so it stays hidden until
        /// Generate hands it out again.
        /// </summary>
        public void Recycle( GameObject inObject )
        {
            if( inObject == null )
            {
                return;
            }
            inObject.transform.parent = null;
            
            inObject.SetActive( false );
            
            m_recycle.Add( inObject );
        }
        
    }
    

    /// <summary>
    /// Creates a persistent host object with the component on first access. AddComponent runs Awake
    /// at once, so the collections exist before the instance is returned.
    /// </summary>
    public static PrefabMgr Instance 
	{
        get 
		{
            if(s_instance == null)

            {
                s_instance = new GameObject("UnityPrefabMgr").AddComponent<PrefabMgr>();
            }
            return s_instance;
        }
    }
	
	void Awake () 
	{
        m_loadedGameObjectList = new ArrayList();
        m_loadedGameObjectDictionary = new Dictionary<string, LoadedAsset>();

		m_loadingAssets = new ArrayList();
        
		m_loadingQueue = new Queue();
        DontDestroyOnLoad( gameObject );
	}
	
	
	public void RequestLoadPrefab( string name, bool keepOrder, PrefabLoadEvent inCallback )
	{
		m_loadingQueue.Enqueue( new LoadRequest( name, keepOrder, inCallback) );
	}
	
	/// <summary>
	/// Starts at most one queued request per call, so loads begin in request order, spread over
	/// successive calls.
	/// </summary>
	public void LoadingQueueUpdate()
	{
		if( m_loadingQueue.Count > 0 )
		{
			LoadRequest value = m_loadingQueue.Dequeue() as LoadRequest;
			
			StartCoroutine( LoadPrefabRoutine( value ));
		}
	}


    /// <summary>
    /// Downloads the bundle of the requested prefab, up to kRetryCount tries, and caches the prefab
    /// under its name. A keepOrder request first waits for the loads begun before it. The callback
    /// hears of the name either way; after a failed load LoadPrefab falls back to its default.
    /// </summary>
    IEnumerator LoadPrefabRoutine(LoadRequest request)
    {
        LoadingAsset loading = new LoadingAsset(request.name);
        loading.m_prefabLoadedCallback = request.callback;
        // Registering before the wait puts this load behind every load started earlier, which is
        // what the keepOrder check relies on.
        m_loadingAssets.Add(loading);
        while (request.keepOrder && m_loadingAssets.IndexOf(loading) > 0)
        {
            yield return null;
        }

        int version;
        uint crc;
        string url = ResourceMgr.GetAssetUrl(request.name, out version, out crc);
        for (int i = 0; i < kRetryCount && !loading.m_isReady; ++i)
        {
            loading.m_www = WWW.LoadFromCacheOrDownload(url, version, crc);
            yield return loading.m_www;
            // A try counts as ready only with no error and a bundle. Failed tries dispose the WWW,
            // and the loop tries up to kRetryCount times.
            loading.m_isReady = string.IsNullOrEmpty(loading.m_www.error) && loading.m_www.assetBundle != null;
            if (!loading.m_isReady)
            {
                Debug.LogWarning("Failed to load prefab " + request.name + ": " + loading.m_www.error);
                loading.m_www.Dispose();
                loading.m_www = null;
            }
        }
        // Leaving the list here lets the next keepOrder load proceed, whether or not this one
        // succeeded.
        m_loadingAssets.Remove(loading);

        if (loading.m_isReady)
        {
            // The asset inside the bundle must carry the requested name. The WWW is handed to the
            // cache, which keeps the bundle loaded until eviction.
            AddPreloadedGameObject(loading.m_www.assetBundle.LoadAsset(request.name), loading.m_www);
        }
        if (loading.m_prefabLoadedCallback != null)
        {
            loading.m_prefabLoadedCallback(request.name);
        }
    }

    private sealed class LoadRequest
    {
        public LoadRequest(string name, bool keepOrder, PrefabLoadEvent callback)
        {
            this.name = name;
            this.keepOrder = keepOrder;
            this.callback = callback;
        }

        public string name;
        public bool keepOrder;
        public PrefabLoadEvent callback;
    }
}
