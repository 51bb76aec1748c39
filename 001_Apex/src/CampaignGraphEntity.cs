/*
 * Base component for a map element identified by keyName, which answers campaign lookups through
 * CampaignMgr. Each property first turns keyName into a campaign id: the special-node name when
 * IgnoreDifficulty is true, otherwise the id for the currently selected difficulty.
 * IgnoreDifficulty is false here and virtual so subclasses can change it.
 */
using UnityEngine;
using net.velmevel.proto;

public class CampaignGraphEntity : MonoBehaviour
{
    public string keyName = string.Empty;
    public virtual bool IgnoreDifficulty{
        get{
            return false;
        }
    }

    public ResCampaignInfo Info
    {
        get 
        {
            // The result depends on the selected difficulty, so it can change when the player
            // switches difficulty without keyName changing.
            if(IgnoreDifficulty)
                return CampaignMgr.Instance.GetResCampaignInfo (CampaignMgr.GetUniqueSpecialNodeName (keyName));
            else
                return CampaignMgr.Instance.GetResCampaignInfo (CampaignMgr.Instance.GetUniqueCampaignIdBySelectedDiff (keyName));
        }
    }

    public bool IsFinished
    {
        get
        {   
            if(IgnoreDifficulty)
                return CampaignMgr.Instance.IsCampaignFinished (CampaignMgr.GetUniqueSpecialNodeName (keyName));
            else
                return CampaignMgr.Instance.IsCampaignFinished (CampaignMgr.Instance.GetUniqueCampaignIdBySelectedDiff (keyName));
        }
    }

    /// <summary>
    /// 是否通过过，做多难度版本使用
    /// </summary>
    public bool IsAnyFinish
    {
        get
        {
            // For difficulty-based entities, this is true when the Normal, Elite or Hell version
            // is finished. The checks run in that order and stop at the first hit, while special
            // nodes have only one id.
            if (IgnoreDifficulty)
                return CampaignMgr.Instance.IsCampaignFinished(CampaignMgr.GetUniqueSpecialNodeName(keyName));
            else
                return CampaignMgr.Instance.IsCampaignFinished(CampaignMgr.CorrectUnique(keyName, CampaignDifficulty.CampaignDifficultyNormal)) ||
                       CampaignMgr.Instance.IsCampaignFinished(CampaignMgr.CorrectUnique(keyName, CampaignDifficulty.CampaignDifficultyElite)) ||
                       CampaignMgr.Instance.IsCampaignFinished(CampaignMgr.CorrectUnique(keyName, CampaignDifficulty.CampaignDifficultyHell));
        }
    }


    public bool CanDoCampaign
    {
        get 
        {
            if(IgnoreDifficulty)
                return CampaignMgr.Instance.CanDoCampaign (CampaignMgr.GetUniqueSpecialNodeName (keyName));
            else
                return CampaignMgr.Instance.CanDoCampaign (CampaignMgr.Instance.GetUniqueCampaignIdBySelectedDiff (keyName));
        }
    }
}
