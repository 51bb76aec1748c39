/*
 * Carries an order to move one army to a world position. It is built either from an army id and a
 * point, or from a received combat message. Process looks the army up by id and calls MovePoint on
 * it. SerializeBody writes the point back into the message body, so the two constructors
 * round-trip the same data.
 */
using net.velmevel.proto;
using UnityEngine;

public class CommandArmyMovePoint : CommandBase
{
  private Vector3 location;

  public CommandArmyMovePoint(int armyId, Vector3 location)
    : base(armyId, CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_POINT)
  {
    this.location = location;
  }

  public CommandArmyMovePoint(MsgCombatCommand command)
    : base(command)
  {
    // Both the body and its location must be present; otherwise location keeps its default of
    // Vector3.zero.
    if (command.body.cmdArmyMovePoint != null && command.body.cmdArmyMovePoint.location != null)
      this.location = this.DeserializeVector3(command.body.cmdArmyMovePoint.location);
  }

  public override void Process()
  {
    Army army = CombatObjMgr.Instance.GetArmy(this.ArmyId);
    if (army != null)
      army.MovePoint(this.location);
  }

  protected override CombatCommandBody SerializeBody()
  {
    CombatCommandBody combatCommandBody = new CombatCommandBody();
    combatCommandBody.cmdArmyMovePoint = new CombatCommandArmyMovePoint();
    combatCommandBody.cmdArmyMovePoint.location = this.SerializeVector3(this.location);
    return combatCommandBody;
  }

  public override void GetBodyDescription(System.Text.StringBuilder builder)
  {
  }
}
