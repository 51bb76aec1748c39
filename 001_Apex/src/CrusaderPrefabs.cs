/*
 * Scene-wide holder for crusade visual settings and prefab references, reached through the static
 * Instance that Awake sets. Awake also hides the locked prefab template. Chest instances are
 * loaded from Resources on each request.
 */
using UnityEngine;
using System.Collections.Generic;

public class CrusaderPrefabs : MonoBehaviour
{
    /// <summary>
    /// Resource path for the chest prefab, relative to a Resources folder.
    /// </summary>
    private const string TOC_CHEST_PATH = "toc_chest";

	public GameObject locked_prefab;
	public Collider rockEffectSide;
	
	public float stepRotateSpeedMin;
	public float stepRotateSpeedMax;
	public float stepRotateTime;
	public iTween.EaseType stepRotateEaseType;

	public SceneVisualMgr visualScenes;

	private List<GameObject> m_lockedFires;

	private void InitVisual()
	{
		locked_prefab.SetActive(false);
		m_lockedFires = new List<GameObject>();
	}

    /// <summary>
    /// Get toc chest from the res.
    /// </summary>
    public GameObject GetNewTocChest()
    {
        // Each call loads the prefab and returns a new instance; the caller owns it and must
        // destroy it.
        GameObject prefab = Resources.Load<GameObject>(TOC_CHEST_PATH);
        GameObject instance = GameObject.Instantiate(prefab) as GameObject;
        return instance;
    }

	public void Clear()
	{
		foreach(GameObject locked in m_lockedFires)
		{
			DestroyImmediate(locked);
		}
	}

	public Collider GetRockEffectSide()
	{
		return rockEffectSide;
	}

	public void CreateLockedFire(Transform anchor)
	{
	}

	/// <summary>
	/// Set in Awake, so it is null until a CrusaderPrefabs object has woken, and the last one to
	/// wake replaces earlier ones.
	/// </summary>
	private static CrusaderPrefabs s_instance;
	public static CrusaderPrefabs Instance
	{
		get {return s_instance;}
	}

	private void Awake()
	{ 
		s_instance = this;
		InitVisual();
	}
}
