/*
 * Builds a name lookup of camera movement prefabs from the inspector list on Awake, sets itself as
 * the static Instance, and hands out a fresh instance of a prefab by short name.
 */
using UnityEngine;
using System.Collections.Generic;

public class CameraEffectProvider : MonoBehaviour 
{
    private const string loadPrefix = "Auto_CM_";

    public GameObject[] CameraMovementList;
    private Dictionary<string, GameObject> dictOfCM = new Dictionary<string, GameObject>();
	private static CameraEffectProvider s_instance;

    public static CameraEffectProvider Instance
    {
        get
        {
            return s_instance;
        }
    }

    private void Awake()
    {
        s_instance = this;
        Init();
    }

    private void Init()
    {
        foreach(var cm in CameraMovementList)
        {
            if(cm != null)
            {
                // A repeated prefab name makes Dictionary.Add throw, which ends Init early.
                dictOfCM.Add(cm.name, cm);
            }
        }
    }

    public CameraPathAnimator GetPath(string pathName)
    {
        // Names are looked up with the "Auto_CM_" prefix prepended.
        var key = loadPrefix + pathName;

        if (!dictOfCM.ContainsKey(key))
        {
            return null;
        }

        // Each call creates a new copy. The result is null when the copy has no
        // CameraPathAnimator.
        var newObj = Object.Instantiate(dictOfCM[key]);
        return newObj.GetComponent<CameraPathAnimator>();
    }
}
