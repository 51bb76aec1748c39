using UnityEngine;
using System.Collections.Generic;

#if UNITY_EDITOR
using UnityEditor;
#endif


// Mounts Realm Props and coordinates actions.
public class RealmPropMgr : MonoBehaviour
{	
	//-----------------
	// Member Variables
	//-----------------

	static private RealmPropMgr s_instance = null;

	List<RealmProp> myProps = new List<RealmProp>();
	List<DecorEntry> m_realmDecor = new List<DecorEntry>();
	List<DecorPosition> m_decorPositions = new List<DecorPosition>();



	//-------------
	// Properties
	//-------------

	public static bool InstanceValid { get { return s_instance != null; } }

	public static RealmPropMgr Instance 
	{
		get 
		{
			if (s_instance == null)
			{
				GameObject go = new GameObject("RealmPropMgr");
				go.transform.parent = CombatMgr.Root;
				s_instance = go.AddComponent<RealmPropMgr>();
			}

			return s_instance;
		}
	}


	//---------------
	// Event Handlers
	//---------------

	void OnDestroy()
	{
		s_instance = null;
	}



	//---------------
	// Event Handlers
	//---------------

	public void AddRealmProp(RealmProp inProp)
	{
		if (!myProps.Contains(inProp))
		{
			myProps.Add(inProp);
		}
	}

	public void OnPropAdvance()
	{
		foreach (RealmProp prop in myProps)
		{
			prop.AdvanceProp();
		}
	}

	public void OnPropContinuous(bool continuous)
	{
		foreach (RealmProp prop in myProps)
		{
			prop.ContinousProp(continuous);
		}
	}

	public void OnPropReset()
	{
		foreach (RealmProp prop in myProps)
		{
			prop.Reset();
		}
	}
	
	public Vector3 GetPropLocation()
	{
		foreach (RealmProp prop in myProps)
		{
			return prop.transform.position;
		}
		
		return Vector3.zero;
	}


	//------
	// Jobs
	//------

	void Update()
	{
		if (m_decorPositions.Count > 0)
		{
			// We have to activate the positions when ready
			if (m_realmDecor.Count > 0)
			{
				List<DecorPosition> donePositions = new List<DecorPosition>();

				foreach (DecorPosition pos in m_decorPositions)
				{
					DecorEntry found = m_realmDecor.Find(entry => !entry.initialized);
					if (found != null)
					{
						found.initialized = true;
						if (found.decor != null)
						{
							found.decor.transform.position = pos.position;
							found.associatedId = pos.id;
						}
						donePositions.Add(pos);
					}
				}

				foreach (DecorPosition pos in donePositions)
				{
					bool success = m_decorPositions.Remove(pos);
				}
			}
		}
	}

	public void AddRealmDecor(RealmPropDecor inDecor)
	{
		if (m_realmDecor.Find(entry => entry.decor == inDecor) == null)
		{
			DecorEntry newDecor = new DecorEntry();
			newDecor.decor = inDecor;
			newDecor.initialized = false;
			m_realmDecor.Add(newDecor);
		}
	}

	public void AddDecorPosition(Vector3 inPos, int inId)
	{
		var connection = new DecorPosition();
		connection.position = inPos;
		connection.id = inId;
		m_decorPositions.Add(connection);
	}

	public RealmPropDecor GetRealmPropDecor(int inId)
	{

		DecorEntry setEntry = m_realmDecor.Find(entry => entry.associatedId == inId);
		
		if (setEntry != null) 
		{
			return setEntry.decor; 
		}
		
		return null;
	}

	public void ClearDecorPositions()
	{
		m_decorPositions = new List<DecorPosition>();

		// Decors remain, but need to be prepared to accept a new position
		foreach (DecorEntry entry in m_realmDecor)
		{
			entry.initialized = false;
		}
	}
	
	
	//---------------
	// Helper Classes
	//---------------

	
	// Holds pairs of data.  Allows us to attach on spawn
	sealed class DecorEntry
	{
		public RealmPropDecor decor = null;
		public bool initialized = false;
		public int associatedId = 0;
	}

	sealed class DecorPosition
	{
		public Vector3 position = Vector3.zero;
		public int id = 0;
	}
}
