/*
 * Data for a combat report: each hero's id, current and previous experience and status flags, and
 * each troop type's remaining and original counts.
 */
using UnityEngine;

public class UICombatReportHeroInfo : UIBattleHeroInfo
{
    public string id;
    public float expCurrent;
    public float expLast;
    public bool levelUped;
    public bool capped;
    public bool isDead;
}

public class UICombatReportTroopInfo
{
    public net.velmevel.proto.UnitType type;
    public int remainingCount;
    public int originalCount;
}
