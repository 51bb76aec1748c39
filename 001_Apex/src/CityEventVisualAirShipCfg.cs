/*
 * Moves a ship along the attached camera path when a city event visual begins, and runs it
 * backward when the event ends. Each time, it stores the caller's callback and invokes it when the
 * animator reports that it has finished. OnAwake caches the animator, so SetObj only works after
 * Awake. The "InPark" notification jumps the ship to the path end and halts it.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(CameraPath))]
[RequireComponent(typeof(CameraPathAnimator))]
public class CityEventVisualAirShipCfg : CityEventVisualInstance,IDisableObfuscation {

	private GameObject m_ship    ;
	private CameraPathAnimator m_animCtrl;
	private Action m_callBack;
	
	protected override void OnAwake ()
	{
		m_animCtrl = GetComponent<CameraPathAnimator>();
	}
	
	public void SetObj(object obj)
	{
		if(obj == null)
		{
			Debug.LogError("City Event obj not exist :" );
			return;
		}
		m_ship = obj as GameObject;
		// The ship's transform becomes the object the animator moves, so this must run before
		// begin or end plays.
		m_animCtrl.animationObject = m_ship.transform;
	}
	
	protected override void VisualBegin (Action callback)
	{
		m_callBack  = callback;
		m_animCtrl.Stop();
		m_animCtrl.animationMode = CameraPathAnimator.animationModes.once;
		m_animCtrl.Seek(0);
		m_animCtrl.Play();
		// Removing the handler before adding it keeps a single subscription across repeated begin
		// and end calls, so one finish invokes the callback once.
		m_animCtrl.AnimationFinishedEvent -= this.OnAnimEnd;
		m_animCtrl.AnimationFinishedEvent += this.OnAnimEnd;
	}
	
	private void OnAnimEnd()
	{
		if(m_callBack != null)
			m_callBack();
		// Clearing the callback stops later finish events from invoking it again until a new begin
		// or end supplies one.
		m_callBack = null;
	}
		
	protected override void VisualEnd (Action callback)
	{
		m_callBack  = callback;
		m_animCtrl.Stop();
		m_animCtrl.animationMode = CameraPathAnimator.animationModes.reverse;
		// Reverse mode starting from 1 carries the ship from the path end back to its start.
		m_animCtrl.Seek(1);
		m_animCtrl.Play();
		m_animCtrl.AnimationFinishedEvent -= this.OnAnimEnd;
		m_animCtrl.AnimationFinishedEvent += this.OnAnimEnd;
	}

	protected override void VisualNotify (string tag)
	{
		switch(tag)
		{
		case "InPark":
			m_animCtrl.Seek(1f);
			m_animCtrl.Stop();
			break;
		}
	}
}
