/*
 * A lazily created singleton queues characters to warm up. Each frame it starts one load, and only
 * when no CharacterLoader exists, so preloads never compete with other loads. The callback unloads
 * the result and frees the pending slot for the next item. PreLoad skips empty names and anything
 * already cached, pending or queued.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterPreloader : MonoBehaviour
{
	static CharacterPreloader s_instance = null;
	public static CharacterPreloader Instance {
		get {
			// Parents itself under GameCore's object, so GameCore.Instance must already exist on
			// first access.
			if(s_instance == null) {
				GameObject obj = new GameObject("CharacterPreloader");
				DontDestroyOnLoad(obj);
				obj.transform.parent = GameCore.Instance.gameObject.transform;
				s_instance = obj.AddComponent<CharacterPreloader>();
			}
			
			return s_instance;
		}
	}  

	PreloadRequest m_pendingPreload = null;
	List<PreloadRequest> m_preloadingList = new List<PreloadRequest>();

	// Update is called once per frame
	void Update()
	{
		if (m_pendingPreload == null) {
			if (m_preloadingList.Count > 0) {
				if (CharacterLoader.IsEmpty) {
					m_pendingPreload = m_preloadingList[0];
					m_preloadingList.RemoveAt(0);
					GameObject go = CharacterLoader.BeginLoad(m_pendingPreload.prefabName, m_pendingPreload.loadType, OnLoaded, null, false);
					// If BeginLoad refused, the item has already left the queue and is dropped,
					// not requeued; the freed slot lets the next item start on a later frame.
					if (go == null) {
						m_pendingPreload = null;
					}
				}
			}
		}
	}

	void OnLoaded(GameObject loadedAsset, object passby)
	{
		CharacterDef.Unload(loadedAsset);
		m_pendingPreload = null;
	}

	sealed class PreloadRequest
	{
		public string prefabName;
		public CharacterDef.LoadType loadType;
	}

	public void PreLoad(string prefabName, CharacterDef.LoadType loadType)
	{
		if (string.IsNullOrEmpty(prefabName)) {
			return;
		}

		if (!IsPreoaded(prefabName, loadType)) {
			PreloadRequest item = new PreloadRequest();
			item.prefabName = prefabName;
			item.loadType = loadType;
			m_preloadingList.Add(item);
		}
	}

	bool IsPreoaded(string prefabName, CharacterDef.LoadType loadType)
	{
		if (CharacterDef.IsCached(prefabName, loadType)) {
			return true;
		} else if (m_pendingPreload != null && m_pendingPreload.prefabName == prefabName) {
			return true;
		} else {
			for (int i = 0, count = m_preloadingList.Count; i < count; ++i) {
				if (m_preloadingList[i].prefabName == prefabName) {
					return true;
				}
			}
		}

		return false;
	}
}
