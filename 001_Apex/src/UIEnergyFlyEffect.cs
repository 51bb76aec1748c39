/*
 * Moves a single widget from beginPos to endPos over duration seconds while fading it by a curve,
 * then fires the completion callback and destroys its object. Start orients the object toward
 * endPos and falls back to a widget on the same object when none is assigned. Update advances
 * elapsed time and reapplies both curves.
 */
using UnityEngine;

using CompletionCallback = System.Action<AbstractUIEnergyFlyEffect>;

public class UIEnergyFlyEffect : AbstractUIEnergyFlyEffect 
{
	public UIWidget widget;
	public AnimationCurve movementCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
	public AnimationCurve alphaCurve = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, 1f));
	
	private float m_timeElapsed;

	void Start()
	{
		Vector3 flyingVector = endPos - beginPos;
		// Points the local x axis along the flight.
		transform.localRotation = Quaternion.AngleAxis(Mathf.Rad2Deg * Mathf.Atan2(flyingVector.y, flyingVector.x),
			new Vector3(0f, 0f, 1f));
		if (widget == null)
		{
			widget = transform.GetComponent<UIWidget>();
		}
	}
	
	void Update()
	{
		m_timeElapsed += Time.deltaTime;
		UpdateEffect();
	}
	
	private void UpdateEffect()
	{
		float time = m_timeElapsed / duration;
		time = Mathf.Clamp01(time);

		transform.localPosition = Vector3.Lerp(beginPos, endPos, movementCurve.Evaluate(time));
		widget.alpha = alphaCurve.Evaluate(time);
		
		if (time >= 1f)
		{
			NotifyCompleted();
			Destroy(gameObject);
		}
	}
	
	private void NotifyCompleted()
	{
		if (completeCallback != null)
			completeCallback(this);
	}
}
