/*
 * Each request gets its own persistent GameObject with a loader component that counts itself in
 * static totals. A coroutine waits until fewer than three loads are working, then loads the asset
 * bundle only for an uncached character, calls CharacterDef.Load and releases the bundle. It
 * passes the result, or null on failure, with passby to the callback, then destroys itself.
 * OnDestroy lowers the counts and unloads any character that no callback took, unless the game is
 * quitting.
 */
using UnityEngine;
using System.Collections;

public class CharacterLoader : MonoBehaviour, IDisableObfuscation
{
	/// <summary>
	/// Up to three loaders may run past the wait in LoadProcess at once; the rest retry at the end
	/// of each frame.
	/// </summary>
	const int BUSY_COUNT = 3;
	const int MAX_COUNT = 30; // no special reason, just a max number to avoid explosion

	public delegate void LoadCallback(GameObject loadedAsset, object passby);

	/// <summary>
	/// Rises in Awake and falls in OnDestroy, so it counts every live loader, whether waiting or
	/// working.
	/// </summary>
	static int s_totalCount = 0;
	/// <summary>
	/// Rises only after the busy wait; OnDestroy lowers it only when m_started is set, which keeps
	/// it balanced for loaders destroyed while still waiting.
	/// </summary>
	static int s_workingCount = 0;
	/// <summary> fire event when loaded, must be no null assignment </summary>
	public event LoadCallback onLoaded;

	public static bool IsEmpty { get { return s_totalCount == 0; } }
	public static bool IsBusy { get { return s_workingCount >= BUSY_COUNT; } }
	public static bool IsFull { get { return s_totalCount >= MAX_COUNT; } }

	/// <summary> load a character specified prefab character by prefab name </summary>
	public static GameObject BeginLoad(string prefabName, CharacterDef.LoadType loadType, LoadCallback onLoaded, object passby = null, bool unloadAssets = false)
	{
		// Returns null without creating anything when full or when the name maps to no bundle; the
		// callback then never fires, so callers must check for null.
		if (IsFull) {
			Debug.LogWarning(string.Format("Too many(>={0}) CharacterLoaders.", MAX_COUNT));
			return null;
		}

		string assetBundleName = OUtility.GetCharacterAssetBundleName(prefabName);

		if (string.IsNullOrEmpty(assetBundleName)) {
			Debug.LogWarning("Bad character prefab name \"" + prefabName + "\".");
			return null;
		}

		GameObject go = new GameObject("Load [" + prefabName + "[ from [" + assetBundleName + "]");
		// AddComponent runs Awake at once, so s_totalCount rises here; Start and loading begin
		// later, after the fields below are set.
		CharacterLoader loader = go.AddComponent<CharacterLoader>();
		loader.bundleName = assetBundleName;
		loader.assetName = prefabName;
		loader.loadType = loadType;
		loader.onLoaded += onLoaded;
		loader.passby = passby;
		loader.unloadAssets = unloadAssets;

		return go;
	}

	public string bundleName; // asset bundle name
	public string assetName; // match filename, case in-sensitive
	public CharacterDef.LoadType loadType;
	public object passby;
	public bool unloadAssets;

	GameObject m_loadedCharacter = null;
	bool m_started = false;

	void Awake()
	{
		s_totalCount++;
		DontDestroyOnLoad(gameObject);
	}

	void Start()
	{
		StartCoroutine("LoadProcess");
	}

	void OnDestroy()
	{
		s_totalCount--;

		if (m_started) {
			s_workingCount--;
		}

		if (GameCore.IsQuiting)
		{
			return;
		}

		// Still set only if no callback took the character, so the loader unloads what it owns.
		if (m_loadedCharacter != null) {
			CharacterDef.Unload(m_loadedCharacter);
			m_loadedCharacter = null;
		}
	}

	IEnumerator LoadProcess()
	{
		while (IsBusy) yield return new WaitForEndOfFrame();

		s_workingCount++;
		m_started = true;

		bool needReleaseAssetBundle = false;

		// A bundle is loaded only for an uncached character, and the flag pairs that load with
		// exactly one unload below.
		if (!CharacterDef.IsCached(assetName)) {
            yield return StartCoroutine(ResourceMgr.LoadAssetBundle(bundleName, assetName));
            needReleaseAssetBundle = true;
		}

		// must call Load even if is cached
		GameObject loadedCharacter = null;

		// An exception is logged and then handled the same way as a null result.
		try {
			loadedCharacter = CharacterDef.Load(assetName, loadType);
		} catch (System.Exception e) {
			Debug.LogException(e);
		}

		if (needReleaseAssetBundle) {
            ResourceMgr.UnloadAssetBundle(bundleName, assetName);
		}

		if (loadedCharacter == null) {
			// callback bad
		} else {
            m_loadedCharacter = loadedCharacter;
		}

		this.NotifyLoaded();
	}

	void NotifyLoaded()
	{
		// The field is cleared before the callback runs, so ownership passes to the callback and
		// OnDestroy will not unload the character.
		if (onLoaded != null) {
			var result = m_loadedCharacter;
			m_loadedCharacter = null;

			try {
				onLoaded.Invoke(result, passby);
			} catch (System.Exception e) {
				Debug.LogException(e);
			}
		}

		// The object is destroyed after this frame; OnDestroy then adjusts the counts.
		Destroy(gameObject);
	}
}
