/*
 * Inherits everything from GameScreenBattlePveEditTeam and adds nothing.
 */
using UnityEngine;

public class GameScreenRolEditTeam : GameScreenBattlePveEditTeam
{
}
