/*
 * PVP team editor that reuses the PVE edit-team screen unchanged.
 */
using UnityEngine;
using net.velmevel.proto;

public class GameScreenBattlePvpEditTeam : GameScreenBattlePveEditTeam
{

}
