using System.Collections.Generic;
using UnityEngine;

public partial class AutoPlayAnimations : MonoBehaviour
{
	public float interval = 5f;

	/// <summary>
	/// Taken from this object first, then from its children; without one the component removes
	/// itself.
	/// </summary>
	private Animation m_anim;
	private List<string> m_clips;
	private float m_nextPlayTime = 0;

	// Use this for initialization
	void Awake()
	{
		m_anim = GetAnimation();

		if(m_anim == null){
			Destroy(this);
			return;
		}
		CollectClipNames();
		// m_clips is filled only by CollectClipNames, so an empty or null list leaves nothing to play.
		if(m_clips == null || m_clips.Count == 0){
			Destroy(this);
			return;
		}
	}

	// Update is called once per frame
	void Update()
	{
		PlayClipWhenDue();
	}

	void PlayClipWhenDue()
	{
		// Starts at 0, so the first clip plays on the first frame, then every interval seconds.
		if (m_nextPlayTime > Time.time)
			return;
		m_nextPlayTime = Time.time + interval;
		PlayRandomClip();
	}

	/// <summary>
	/// Takes the names of every clip the animation holds.
	/// </summary>
	void CollectClipNames()
	{
		m_clips = new List<string>();
		foreach (AnimationState state in m_anim)
		{
			m_clips.Add(state.name);
		}
	}

	private Animation GetAnimation()
	{
		Animation anim = GetComponent<Animation>();
		if (anim != null)
			return anim;
		return GetComponentInChildren<Animation>();
	}

	private void PlayRandomClip(){
		if(m_clips == null || m_clips.Count == 0)
			return;
		// Integer Random.Range excludes the upper bound, so the index stays within the list.
		int randomId = Random.Range(0, m_clips.Count);
		string id = m_clips[randomId];
		m_anim.CrossFade(id);
	}

}
