/*
 * Holds one building's per-player state, built from a BuildingInfo message, and decides when a
 * locked building becomes unlocked; its static data is looked up by type and rating.
 */
using UnityEngine;
using net.velmevel.proto;

public class BuildingInst
{
    public BuildingType type;
    public int rating;
    public BuildingInfo instInfo;
    public bool isLock = false;

    public ResBuildingInfo StaticInfo
    {
        get { return BuildingBehavior.GetStatic(type, rating); }
    }

    public void Update(float time)
    {
    }

    public void InitInst(BuildingInfo inst)
    {
        instInfo = inst;
        // Rating always starts at 1, whatever the message holds.
        rating =  1;
        type = instInfo.type;
        isLock = instInfo.isLock;
    }

    public bool CheckUnLock(int playerLevel)
    {
        if(!isLock)
            return false;
        // Unlocking needs a configured playerLevel above 0 that the player has reached, plus
        // either no campaign requirement or a finished one; only the call that clears the lock
        // returns true.
        if(StaticInfo.playerLevel >0 && StaticInfo.playerLevel <= playerLevel)
        {
            if(string.IsNullOrEmpty(StaticInfo.pveReq) || CampaignMgr.Instance.IsCampaignFinished(StaticInfo.pveReq))
            {
                isLock = false;
                return true;
            }
        }
        return false;
    }
}
