/*
 * Plays RepeatingSound through the required AudioSource every ten seconds, starting ten seconds
 * after Start. A coroutine does this and keeps looping while bPlaySound stays true.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(LORBEVEL_TimedGameObject))]
[RequireComponent (typeof (AudioSource))]
public class LORBEVEL_TimeControlAudioExample : MonoBehaviour
{

	#region Variables
	
	[SerializeField] LORBEVEL_TimeGroupController			TimeGroupController				= null;

	[SerializeField] AudioClip							RepeatingSound					= null;

	AudioSource			asAudio					= null;

	bool						bPlaySound				= true;
	
	#endregion
	
	#region Unity Callbacks

	void Awake ()
	{
		// Cached in Awake so the coroutine started in Start already has a source to play through.
		asAudio			= GetComponent<AudioSource>();
	}

	void Start () 
	{
		StartCoroutine(PlaySound());
	}
	
	#endregion
	
	#region Coroutines
	
	IEnumerator PlaySound ()
	{
		yield return new WaitForSeconds(10);

		while (bPlaySound)
		{
			asAudio.PlayOneShot(RepeatingSound, 1);

			yield return new WaitForSeconds(10);
		}
	}
	
	#endregion
}
