/*
 * Orders one army to move toward another army, holding the target's id and an offset vector. Both
 * constructors end by building the description from those two values, so the description matches
 * the fields either way. Process resolves both armies by id and calls MoveTarget only when both
 * exist. SerializeBody copies the id and the offset's three components into the message.
 */
using net.velmevel.proto;
using System;
using System.Text;
using UnityEngine;

public class CommandArmyMoveTarget : CommandBase
{
  private int targetId;
  private string description;
  private Vector3 offset = Vector3.zero;

  public CommandArmyMoveTarget(int armyId, int targetId, Vector3 offset)
    : base(armyId, CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_TARGET)
  {
    this.targetId = targetId;
    this.offset = offset;
    this.BuildDescription();
  }

  public CommandArmyMoveTarget(MsgCombatCommand command)
    : base(command)
  {
    if (command.body.cmdArmyMoveTarget != null)
    {
      // The target id is taken only when the message marks it as set; otherwise it stays 0, which
      // names no army in Process.
      if (command.body.cmdArmyMoveTarget.targetIdSpecified)
        this.targetId = command.body.cmdArmyMoveTarget.targetId;
      this.offset = new Vector3(command.body.cmdArmyMoveTarget.offset.x, command.body.cmdArmyMoveTarget.offset.y, command.body.cmdArmyMoveTarget.offset.z);
      this.BuildDescription();
    }
  }

  private void BuildDescription()
  {
    // The format string receives the target id as its first argument and the offset vector as its
    // second.
    this.description = string.Format(j.StringTable.Get(49088), (object) this.targetId, (object) this.offset);
  }

  public override void Process()
  {
    Army army1 = CombatObjMgr.Instance.GetArmy(this.ArmyId);
    Army army2 = CombatObjMgr.Instance.GetArmy(this.targetId);
    // The casts to UnityEngine.Object use Unity's overloaded comparison, so an army whose object
    // has been destroyed also counts as missing here.
    if ((UnityEngine.Object) army1 != (UnityEngine.Object) null && (UnityEngine.Object) army2 != (UnityEngine.Object) null)
      army1.MoveTarget(army2, this.offset);
  }

  protected override CombatCommandBody SerializeBody()
  {
    CombatCommandBody combatCommandBody = new CombatCommandBody();
    combatCommandBody.cmdArmyMoveTarget = new CombatCommandArmyMoveTarget();
    combatCommandBody.cmdArmyMoveTarget.targetId = this.targetId;
    combatCommandBody.cmdArmyMoveTarget.offset = new MsgVector3();
    combatCommandBody.cmdArmyMoveTarget.offset.x = this.offset.x;
    combatCommandBody.cmdArmyMoveTarget.offset.y = this.offset.y;
    combatCommandBody.cmdArmyMoveTarget.offset.z = this.offset.z;
    return combatCommandBody;
  }

  public override void GetBodyDescription(System.Text.StringBuilder builder)
  {
  }
}
