/*
 * Moves a group of configured sprites from beginPos to endPos over duration seconds, each sprite
 * following its own offset, scale and alpha curves relative to the moving object. Start turns the
 * object toward endPos and stores each sprite's starting alpha. Every frame, elapsed time advances
 * and all curves are reapplied at the normalised time. Once that time reaches 1, the completion
 * callback fires and the object is destroyed.
 */
using UnityEngine;

using CompletionCallback = System.Action<AbstractUIEnergyFlyEffect>;

public class UIEnergyFlowEffect : AbstractUIEnergyFlyEffect 
{
	[System.Serializable]
	public class ParticleCfg
	{
		public UISprite sprite;
		[System.NonSerialized]
		public float originalAlpha;
		public AnimationCurve offsetX = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 0f));
		public AnimationCurve offsetY = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 0f));
		public AnimationCurve scale = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, 1f));
		public AnimationCurve alpha = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, 1f));
	}
	
	public ParticleCfg[] particles;
	public AnimationCurve movement = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
	
	/// <summary>
	/// Curve offsets are multiplied by this, so a curve value of 0.5 with the default 100 places
	/// the sprite 50 local units off the moving centre.
	/// </summary>
	public float particleOffsetScale = 100;

	private float m_timeElapsed;
	
	void Start()
	{
		Vector3 flyingVector = endPos - beginPos;
		// Rotates the object so its local x axis points along the flight, so particle x offsets
		// run along the path.
		transform.localRotation = Quaternion.AngleAxis(Mathf.Rad2Deg * Mathf.Atan2(flyingVector.y, flyingVector.x), 
			new Vector3(0f, 0f, 1f));
		// cache original alphas, these sprite's alpha will be modified during animation
		foreach(ParticleCfg particle in particles)
		{
			particle.originalAlpha = particle.sprite.alpha;
		}
		UpdateParticles();
	}
	
	void Update()
	{
		m_timeElapsed += Time.deltaTime;
		UpdateParticles();
	}
	
	private void UpdateParticles()
	{
		// Normalised progress: a duration of 1.5 with 0.75 s elapsed gives 0.5, and clamping holds
		// every curve at its last key once time overruns.
		float time = m_timeElapsed / duration;
		time = Mathf.Clamp01(time);
		
		foreach(ParticleCfg particle in particles)
		{
			UpdateParticle(particle, time);
		}
		
		transform.localPosition = Vector3.Lerp(beginPos, endPos, movement.Evaluate(time));
		
		if (time >= 1f)
		{
			NotifyCompleted();
			Destroy(gameObject);
		}
	}
	
	private void UpdateParticle(ParticleCfg particle, float time)
	{
		particle.sprite.transform.localScale = Vector3.one * particle.scale.Evaluate(time);
		Vector3 pos = particle.sprite.transform.localPosition;
		pos.x = particleOffsetScale * particle.offsetX.Evaluate(time);
		pos.y = particleOffsetScale * particle.offsetY.Evaluate(time);
		particle.sprite.transform.localPosition = pos;
		particle.sprite.alpha = particle.originalAlpha * particle.alpha.Evaluate(time);
	}

	private void NotifyCompleted()
	{
		if (completeCallback != null)
			completeCallback(this);
	}

}
