/*
 * Takes an amount of energy from a team, labelled with an integer tag, by passing team, amount and
 * tag to CombatMgr.RemoveEnergyInternal. The command carries an army id through its base, but
 * Process never looks that army up. It therefore runs even when the id names no army. All three
 * values round-trip through the message body.
 */
using net.velmevel.proto;
using System.Text;

public class CommandArmyRemoveEnergy : CommandBase
{
  private Team team;
  private int amount;
  private int tag;

  public CommandArmyRemoveEnergy(int armyId, Team team, int amount, int tag)
    : base(armyId, CombatCommandId.COMBAT_COMMAND_ARMY_REMOVE_ENERGY)
  {
    this.team = team;
    this.amount = amount;
    this.tag = tag;
  }

  public CommandArmyRemoveEnergy(MsgCombatCommand command)
    : base(command)
  {
    if (command.body.cmdArmyRemoveEnergy != null)
    {
      // Each of the three values is copied only when the message marks it as set; unmarked ones
      // keep their default values, 0 for amount and tag.
      if (command.body.cmdArmyRemoveEnergy.teamSpecified)
        this.team = command.body.cmdArmyRemoveEnergy.team;
      if (command.body.cmdArmyRemoveEnergy.amountSpecified)
        this.amount = command.body.cmdArmyRemoveEnergy.amount;
      if (!command.body.cmdArmyRemoveEnergy.tagSpecified)
        return;
      this.tag = command.body.cmdArmyRemoveEnergy.tag;
    }
  }

  public override void Process()
  {
    CombatMgr.Instance.RemoveEnergyInternal(this.team, this.amount, this.tag);
  }

  protected override CombatCommandBody SerializeBody()
  {
    CombatCommandBody combatCommandBody = new CombatCommandBody();
    combatCommandBody.cmdArmyRemoveEnergy = new CombatCommandArmyRemoveEnergy();
    combatCommandBody.cmdArmyRemoveEnergy.team = this.team;
    combatCommandBody.cmdArmyRemoveEnergy.amount = this.amount;
    combatCommandBody.cmdArmyRemoveEnergy.tag = this.tag;
    return combatCommandBody;
  }

  public override void GetBodyDescription(StringBuilder builder)
  {
  }
}
