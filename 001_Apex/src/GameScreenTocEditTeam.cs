/*
 * Extends the basic team editor with an energy display. After the base info is set, and when the
 * provider implements ITocEditTeam, the first EnergyCount children of energyGird show their
 * energy_fill child and the rest hide it; for example, with 2 energy and five slots, slots 0 and 1
 * are filled.
 */
using UnityEngine;

public class GameScreenTocEditTeam : GameScreenBasicEditTeam
{
    public UIGrid energyGird;

    public override void SetBaseInfo()
    {
        base.SetBaseInfo();
        ITocEditTeam tocInfo = m_infoProvider as ITocEditTeam;
        if(tocInfo != null && energyGird != null)
        {
            var energyCnt = tocInfo.EnergyCount;
            var childCnt = energyGird.transform.childCount;
            for(int i=0;i<childCnt;++i)
            {
                Transform fillTrans = energyGird.transform.GetChild(i).FindChild("energy_fill");
                if(fillTrans != null)
                {
                    NGUITools.SetActive(fillTrans.gameObject, i<energyCnt);
                }
            }
        }
    }
}
