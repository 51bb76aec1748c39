/*
 * Gives an army a life amount through TakeLifeSteal, looking the army up by id and doing nothing
 * if it is missing. The amount round-trips through the message body.
 */
using net.velmevel.proto;
using System;
using System.Text;

public class CommandArmyTakeLifeSteal : CommandBase
{
  private int life;

  public int Life
  {
    get
    {
      return this.life;
    }
    private set
    {
      this.life = value;
    }
  }

  public CommandArmyTakeLifeSteal(int armyId, int life)
    : base(armyId, CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_LIFESTEAL)
  {
    this.Life = life;
  }

  public CommandArmyTakeLifeSteal(MsgCombatCommand command)
    : base(command)
  {
    // A missing body, or a life field not marked as set, leaves Life at 0. That 0 is still passed
    // to TakeLifeSteal when the command is processed.
    if (command.body.cmdArmyTakeLifeSteal == null || !command.body.cmdArmyTakeLifeSteal.lifeSpecified)
      return;
    this.Life = command.body.cmdArmyTakeLifeSteal.life;
  }

  public override void Process()
  {
    Army army = CombatObjMgr.Instance.GetArmy(this.ArmyId);
    if (!((UnityEngine.Object) army != (UnityEngine.Object) null))
      return;
    army.TakeLifeSteal(this.Life);
  }

  protected override CombatCommandBody SerializeBody()
  {
    CombatCommandBody combatCommandBody = new CombatCommandBody();
    combatCommandBody.cmdArmyTakeLifeSteal = new CombatCommandArmyTakeLifeSteal();
    combatCommandBody.cmdArmyTakeLifeSteal.life = this.Life;
    return combatCommandBody;
  }

  public override void GetBodyDescription(StringBuilder builder)
  {
  }
}
