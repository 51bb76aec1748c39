/*
 * A singleton created on first use that maps case-insensitive names to CameraPathAnimators. The
 * first Instance access builds a GameObject under CombatMgr.Root. AddCameraPath lowercases the
 * name and overwrites any existing entry, and GetAnimPath returns null for unknown names.
 */
using System.Collections.Generic;
using UnityEngine;

public class CameraPathMgr : MonoBehaviour
{
	static CameraPathMgr s_instance = null;
	public static CameraPathMgr Instance
	{
		get
		{
			if(s_instance == null)
			{
				GameObject go = new GameObject("CameraPathMgr");
				go.transform.parent = CombatMgr.Root;
				
				s_instance = go.AddComponent<CameraPathMgr>();
			}
			
			return s_instance;
		}
	}

	public void AddCameraPath(string inName, CameraPathAnimator path)
    {
        var name = inName.ToLower();
        m_pathMap[name] = path;
    }

    public CameraPathAnimator GetAnimPath(string inName)
    {
        var name = inName.ToLower();
        if (m_pathMap.ContainsKey(name))
            return m_pathMap[name];

        return null;
    }

    Dictionary<string, CameraPathAnimator> m_pathMap = new Dictionary<string, CameraPathAnimator>();
}
