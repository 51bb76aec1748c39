/*
 * Lazily created singleton that maps instance ids to the visual components that register
 * themselves in Awake. Callers then attach implementations or send Unity messages by id. An
 * unknown id logs an error and does nothing.
 */
using UnityEngine;
using System.Collections.Generic;
public class CityEventVisualMgr :IDisableObfuscation{

	private static CityEventVisualMgr s_instance ;

	private Dictionary<string,CityEventVisualInstance> m_insMap;

	private CityEventVisualMgr()
	{
		m_insMap = new Dictionary<string,CityEventVisualInstance>();
	}

	public static CityEventVisualMgr Instance
	{
		get
		{
			if(s_instance == null )
			{
				s_instance = new CityEventVisualMgr();
			}
			return s_instance;
		}
	}

	public void Clear()
	{
		m_insMap.Clear();
	}
	
	public void Regisiter(string id,CityEventVisualInstance ins)
	{
		// Indexer assignment means a duplicate id replaces the earlier component instead of
		// throwing.
		m_insMap[id] = ins;
	}
	
	public void SetImplement(string id,ICityEventVisualInstance implements)
	{
		// A null implementation is ignored silently, unlike an unknown id, which is logged.
		if(implements == null )
		{
			return;
		}
		if(! m_insMap.ContainsKey(id))
		{
			Debug.LogError("City event not found instance ="+id);
			return;
		}
		m_insMap[id].SetImplement(implements);
	}
	
	public void SendMessageTo(string id,string message,object param)
	{
		if(! m_insMap.ContainsKey(id))
		{
			Debug.LogError("City event not found instance ="+id);
			return;
		}
		// DontRequireReceiver means no error is raised when no method named by message exists on
		// the target's GameObject.
		m_insMap[id].SendMessage(message,param,SendMessageOptions.DontRequireReceiver);
	}
}
