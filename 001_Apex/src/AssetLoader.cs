/*
 * Loads one asset from a downloadable bundle on a throwaway GameObject and hands it to a callback.
 * BeginLoad creates the object and fills in the request; Start then runs LoadProcess, which loads
 * the bundle, pulls the asset out, unloads the bundle and calls NotifyLoaded, which destroys the
 * loader. An asset that was loaded but never passed to a subscriber is destroyed with the loader.
 */
using System;
using System.Collections;
using UnityEngine;

public class AssetLoader : MonoBehaviour, IDisableObfuscation
{
	public string bundleName;
	public string assetName;
	public Type assetType;
	public object passby;

	public delegate void LoadCallback(UnityEngine.Object loadedAsset, object passby);
	public event LoadCallback onLoaded;

	private UnityEngine.Object m_loadedAsset;
	private bool m_success = false;

	#region Public API
	public static GameObject BeginLoad(string bundleName, string assetName, LoadCallback onLoaded, object passby = null) {
		return BeginLoad(bundleName, assetName, typeof(GameObject), onLoaded, passby);
	}

	/// <summary>
	/// Returns the loader's GameObject; the coroutine starts in Start on a later frame, so extra
	/// handlers can still be added to onLoaded before then.
	/// </summary>
	public static GameObject BeginLoad(string bundleName, string assetName, Type assetType, LoadCallback onLoaded, object passby = null) {
		var go = new GameObject("Load ["+assetName+"[ from [" + bundleName + "]");
		var loader = go.AddComponent<AssetLoader>();
		loader.bundleName = bundleName;
		loader.assetName = assetName;
		loader.assetType = assetType;
		loader.onLoaded += onLoaded;
		loader.passby = passby;
		return go;
	}
	#endregion
	
	#region MonoBehaviour interface
	void Awake() {
		// Kept across scene loads so a scene change does not abort a load in progress.
		DontDestroyOnLoad(gameObject);
	}
	
	void Start() {
		StartCoroutine("LoadProcess");
	}

	void OnDestroy() {
		if (GameCore.IsQuiting) {
			// Don't want to unload before all object destruction is finished.
			return;
		}
		if (m_loadedAsset != null) {
			DestroyImmediate(m_loadedAsset);
			m_loadedAsset = null;
		}		
	}
	#endregion
	
	#region Task
	IEnumerator LoadProcess() {
    	
		yield return StartCoroutine(ResourceMgr.LoadAssetBundle(bundleName, AppVersion.MAIN_BUNDLE_TAG));
		
        var asset = ResourceMgr.Load(bundleName, assetName, assetType);
        ResourceMgr.UnloadAssetBundle(bundleName, AppVersion.MAIN_BUNDLE_TAG);

        if (asset == null)
        {
            Debug.LogWarning("Loaded NULL asset " + assetName + " from bundle " + bundleName + ". Make sure the asset name is correct.");
        }
        else
        {
			m_loadedAsset = asset;
			m_success = true;
		}
		
        NotifyLoaded();
	}
	#endregion

	#region Script
	void NotifyLoaded() {
		if (onLoaded != null) {
			if (m_success) {
				onLoaded(m_loadedAsset, passby);
				// Clearing the field hands ownership to the callback, so OnDestroy will not
				// destroy the asset the caller now holds.
				m_loadedAsset = null;
			} else {
				onLoaded(null, passby);
			}
		}
		Destroy(gameObject);
	}
	#endregion
}
