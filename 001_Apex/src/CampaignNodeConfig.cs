/*
 * Serializable settings for campaign map regions and zoom levels, each holding a position and a
 * rotation; Unity serializes and edits these fields in the inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class RegionConfig
{
    public bool serIns = true;             // default is true
    public int linkedChapter = 1;          // set as 1
    public Vector3 pos = Vector3.zero;		
    public Quaternion rotation = Quaternion.identity;
    public CameraPath path;            // a widget which change camera's path
    public CampaignConfig.CtrlType ctrlType;
    public Transform lookAtTrans;
    public string loadName;
    public CampaignRegionBG bgRegion;

}

[Serializable]
public class ZoomLevelConfig
{
    public bool serIns = true;
    public int finalChapter;
    public Vector3 pos = Vector3.zero; // default: (0,0,0)
    public Quaternion rotation = Quaternion.identity;

}
