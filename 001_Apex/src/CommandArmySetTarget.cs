/*
 * Assigns an army a target in a numbered slot together with a pair type. Process resolves the
 * acting army and, for a nonzero target id, the target army. It then hands both to SetTargetInfo
 * along with the slot and pair type. Target id, slot and pair type round-trip through the message
 * body.
 */
using net.velmevel.proto;
using System;
using System.Text;

public class CommandArmySetTarget : CommandBase
{
  private int targetId;
  private int slotNum;
  private CombatPairType pairType;

  /// <summary>
  /// The parameter named bonusType is stored as the pairType field and is sent as pairType.
  /// </summary>
  public CommandArmySetTarget(int armyId, int targetId, int slotNum, CombatPairType bonusType)
    : base(armyId, CombatCommandId.COMBAT_COMMAND_ARMY_SET_TARGET)
  {
    this.targetId = targetId;
    this.slotNum = slotNum;
    this.pairType = bonusType;
  }

  public CommandArmySetTarget(MsgCombatCommand command)
    : base(command)
  {
    // Each field is copied only when marked as set; unmarked ids and slot stay 0.
    if (command.body.cmdArmySetTarget != null)
    {
      if (command.body.cmdArmySetTarget.targetIdSpecified)
        this.targetId = command.body.cmdArmySetTarget.targetId;
      if (command.body.cmdArmySetTarget.slotNumSpecified)
        this.slotNum = command.body.cmdArmySetTarget.slotNum;
      if (!command.body.cmdArmySetTarget.pairTypeSpecified)
        return;
      this.pairType = command.body.cmdArmySetTarget.pairType;
    }
  }

  public override void Process()
  {
    Army army1 = CombatObjMgr.Instance.GetArmy(this.ArmyId);
    if ((UnityEngine.Object) army1 != (UnityEngine.Object) null)
    {
      Army army2 = null;
      // A target id of 0 skips the lookup and passes null to SetTargetInfo, so 0 serves as "no
      // target".
      if (this.targetId != 0)
        army2 = CombatObjMgr.Instance.GetArmy(this.targetId);
      army1.SetTargetInfo(army2, this.slotNum, this.pairType);
    }
  }

  protected override CombatCommandBody SerializeBody()
  {
    CombatCommandBody combatCommandBody = new CombatCommandBody();
    combatCommandBody.cmdArmySetTarget = new CombatCommandArmySetTarget();
    combatCommandBody.cmdArmySetTarget.targetId = this.targetId;
    combatCommandBody.cmdArmySetTarget.slotNum = this.slotNum;
    combatCommandBody.cmdArmySetTarget.pairType = this.pairType;
    return combatCommandBody;
  }

  public override void GetBodyDescription(StringBuilder builder)
  {
  }
}
