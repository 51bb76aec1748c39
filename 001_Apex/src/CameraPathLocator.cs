/*
 * Each time the object is enabled, registers its CameraPathAnimator, if it has one, with
 * CameraPathMgr under its lowercased name.
 */
using System;
using UnityEngine;

public class CameraPathLocator : MonoBehaviour
{
    void OnEnable()
    {
        var name = gameObject.name.ToLower();
        var path = gameObject.GetComponent<CameraPathAnimator>();
        if (path != null)
        {
            CameraPathMgr.Instance.AddCameraPath(name, path);
        }
    }
}
