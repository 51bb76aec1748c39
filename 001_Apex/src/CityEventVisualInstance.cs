/*
 * Base component for a city event visual. In Awake it registers itself with CityEventVisualMgr
 * under its serialized id. Once given an implementation, it routes that object's begin, end and
 * notify events to virtual hooks, which do nothing here.
 */
using UnityEngine;
using System;
public class CityEventVisualInstance : MonoBehaviour {

	[SerializeField]
	private string instance_id = string.Empty;

	private ICityEventVisualInstance m_ctrl ;

	void Awake () {
		CityEventVisualMgr.Instance.Regisiter(instance_id,this);
		// Registration happens before the subclass hook, so the manager can already find this
		// instance by id while OnAwake runs.
		OnAwake();
	}

	public virtual void SetImplement(ICityEventVisualInstance implements)
	{
		m_ctrl = implements;
		// Each call adds handlers again, so passing the same implementation twice makes every
		// event fire the hooks twice.
		m_ctrl.onEventVisualBegin += VisualBegin;
		m_ctrl.onEventVisualEnd   += VisualEnd;
		m_ctrl.onEventVisualNotify+= VisualNotify;
	}
	
	protected virtual void OnAwake ()
	{
		
	}
	protected virtual void VisualNotify (string tag)
	{
		
	}
	protected virtual void VisualEnd (Action callback)
	{
		
	}
	protected virtual void VisualBegin (Action callback)
	{
		
	}
	
}
