/*
 * Registers the listed clips on the flag animation, then cross-fades to a random one at a
 * repeating, slightly jittered interval.
 */
using System;

using UnityEngine;


public class UnitFlagRandomEffect : MonoBehaviour, IDisableObfuscation
{
	public Animation flagAnimation;
	public AnimationClip[] clips;
	public float randomStepRandomOffset = 0.5f;
	public float randomStep = 3f;

	private void Start ()
	{
		if (flagAnimation == null) {
			return;
		}
		foreach (AnimationClip animationClip in clips) {
			flagAnimation.AddClip (animationClip, animationClip.name);
		}
		// The jitter is up to plus or minus randomStepRandomOffset, e.g. 3 ± 0.5 gives 2.5 to 3.5
		// seconds, so flags don't switch in step.
		randomStep += UnityEngine.Random.Range (-randomStepRandomOffset, randomStepRandomOffset);
		InvokeRepeating ("RandomFlag", randomStep, randomStep);
	}

	private void RandomFlag ()
	{
		// The cross-fade time is also random, from 0 up to the period.
		flagAnimation.CrossFade (clips [UnityEngine.Random.Range (0, clips.Length)].name, UnityEngine.Random.Range (0f, randomStep));
	}
}
