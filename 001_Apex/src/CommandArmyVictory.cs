/*
 * Calls Victory on the army with the command's id, or does nothing if it is missing; it carries no
 * fields beyond the base ones.
 */
using net.velmevel.proto;
using System;

public class CommandArmyVictory : CommandBase
{
  public CommandArmyVictory(int armyId)
    : base(armyId, CombatCommandId.COMBAT_COMMAND_ARMY_VICTORY)
  {
  }

  public CommandArmyVictory(MsgCombatCommand command)
    : base(command)
  {
  }

  public override void Process()
  {
    Army army = CombatObjMgr.Instance.GetArmy(this.ArmyId);
    if (!((UnityEngine.Object) army != (UnityEngine.Object) null))
      return;
    army.Victory();
  }
}
