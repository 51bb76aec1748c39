/*
 * Switches stun on or off for one army by calling StunArmy with the stored flag, and does nothing
 * when the army is missing. The flag round-trips through the message body.
 */
using net.velmevel.proto;
using System;
using System.Text;
using UnityEngine;

public class CommandArmyStun : CommandBase
{
  private bool activate;

  public CommandArmyStun(int armyId, bool inActivate)
    : base(armyId, CombatCommandId.COMBAT_COMMAND_ARMY_STUN)
  {
    this.activate = inActivate;
  }

  public CommandArmyStun(MsgCombatCommand command)
    : base(command)
  {
    // A message with no stun body counts as an activation. In that case activate becomes true
    // rather than the bool default of false.
    if (command.body.cmdArmyStun != null)
      this.activate = command.body.cmdArmyStun.activate;
    else
      this.activate = true;
  }

  public override void Process()
  {
    Army army = CombatObjMgr.Instance.GetArmy(this.ArmyId);
    if (!((UnityEngine.Object) army != (UnityEngine.Object) null))
      return;
    army.StunArmy(this.activate);
  }

  protected override CombatCommandBody SerializeBody()
  {
    CombatCommandBody combatCommandBody = new CombatCommandBody();
    combatCommandBody.cmdArmyStun = new CombatCommandArmyStun();
    combatCommandBody.cmdArmyStun.activate = this.activate;
    return combatCommandBody;
  }

  public override void GetBodyDescription(StringBuilder builder)
  {
  }
}
