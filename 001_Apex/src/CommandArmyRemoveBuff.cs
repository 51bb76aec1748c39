/*
 * Removes one buff, identified by id, from an army. Process first asks the army to drop the buff.
 * It then looks the same id up in BuffManager and calls OnDisable on the buff if it is found. An
 * unknown army stops the method before either step. The id round-trips through the message body.
 */
using net.velmevel.proto;
using System.Text;
using UnityEngine;

public class CommandArmyRemoveBuff : CommandBase
{
  private int buffId;

  public int BuffId
  {
    get
    {
      return this.buffId;
    }
    private set
    {
      this.buffId = value;
    }
  }

  public CommandArmyRemoveBuff(int armyId, int buffId)
    : base(armyId, CombatCommandId.COMBAT_COMMAND_ARMY_REMOVE_BUFF)
  {
    this.BuffId = buffId;
  }

  public CommandArmyRemoveBuff(MsgCombatCommand command)
    : base(command)
  {
    // A missing body, or a buffId not marked as set, leaves BuffId at 0.
    if (command.body.cmdArmyRemoveBuff == null || !command.body.cmdArmyRemoveBuff.buffIdSpecified)
      return;
    this.BuffId = command.body.cmdArmyRemoveBuff.buffId;
  }

  public override void Process()
  {
    Army army = CombatObjMgr.Instance.GetArmy(this.ArmyId);
    if (!((Object) army != (Object) null))
      return;
    army.RemoveBuff(this.BuffId);
    Buff buff = BuffManager.Instance.GetBuff(this.BuffId);
    // A buff id unknown to the manager is skipped without notice, after the army has already
    // dropped it.
    if (buff == null)
      return;
    buff.OnDisable();
  }

  protected override CombatCommandBody SerializeBody()
  {
    CombatCommandBody combatCommandBody = new CombatCommandBody();
    combatCommandBody.cmdArmyRemoveBuff = new CombatCommandArmyRemoveBuff();
    combatCommandBody.cmdArmyRemoveBuff.buffId = this.BuffId;
    return combatCommandBody;
  }

  public override void GetBodyDescription(StringBuilder builder)
  {
  }
}
