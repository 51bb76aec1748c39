/*
 * Sends an army to a world location by calling MoveTeleport instead of MovePoint. The location
 * travels in the teleport-point part of the message body and round-trips through SerializeBody.
 */
using net.velmevel.proto;
using System;
using System.Text;
using UnityEngine;

public class CommandArmyTeleport : CommandBase
{
  private Vector3 teleportLocation;

  public CommandArmyTeleport(int armyId, Vector3 teleportLocation)
    : base(armyId, CombatCommandId.COMBAT_COMMAND_ARMY_TELEPORT_POINT)
  {
    this.teleportLocation = teleportLocation;
  }

  public CommandArmyTeleport(MsgCombatCommand command)
    : base(command)
  {
    // A missing body or location leaves teleportLocation at Vector3.zero, so MoveTeleport then
    // receives the world origin.
    if (command.body.cmdArmyTeleportPoint != null && command.body.cmdArmyTeleportPoint.location != null)
      this.teleportLocation = this.DeserializeVector3(command.body.cmdArmyTeleportPoint.location);
  }

  public override void Process()
  {
    Army army = CombatObjMgr.Instance.GetArmy(this.ArmyId);
    if (!((UnityEngine.Object) army != (UnityEngine.Object) null))
      return;
    army.MoveTeleport(this.teleportLocation);
  }

  protected override CombatCommandBody SerializeBody()
  {
    CombatCommandBody combatCommandBody = new CombatCommandBody();
    combatCommandBody.cmdArmyTeleportPoint = new CombatCommandArmyTeleportPoint();
    combatCommandBody.cmdArmyTeleportPoint.location = this.SerializeVector3(this.teleportLocation);
    return combatCommandBody;
  }

  public override void GetBodyDescription(StringBuilder builder)
  {
  }
}
