/*
 * Statue variant whose active statue follows the selected campaign difficulty; the loaded model is
 * dyed red before the base class places it.
 */
using UnityEngine;

public class CampaignNodeFlag : CampaignNodeBasicStatue
{
    public CampaignNodeFlag()
    {

    }

    protected override int CurrentStatue
    {
        get
        {
            return (int)CampaignMgr.Instance.SelectedDifficulty;
        }
    }

    protected override void OnInitFinish(GameObject asset, object passby)
    {
        CharacterDef.SetBustDyeColor(asset, Color.red);

        base.OnInitFinish(asset, passby);
    }
}
