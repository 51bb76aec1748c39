/*
 * Calls TurtleArmy on the army with the command's id, or does nothing if it is missing; it carries
 * no fields beyond the base ones.
 */
using net.velmevel.proto;
using System;

public class CommandArmyTurtle : CommandBase
{
  public CommandArmyTurtle(int armyId)
    : base(armyId, CombatCommandId.COMBAT_COMMAND_ARMY_TURTLE)
  {
  }

  public CommandArmyTurtle(MsgCombatCommand command)
    : base(command)
  {
  }

  public override void Process()
  {
    Army army = CombatObjMgr.Instance.GetArmy(this.ArmyId);
    if (!((UnityEngine.Object) army != (UnityEngine.Object) null))
      return;
    army.TurtleArmy();
  }
}
