/*
 * Creates a new army through CombatMgr.CreateArmy, using the command's army id together with a
 * hero, position, rotation, team and a combat-logging flag. Unlike the other army commands, it
 * looks up no existing army, because the id names the army to be made. SerializeBody writes only
 * position, team and the logging flag.
 */
using net.velmevel.proto;
using UnityEngine;

public class CommandArmySpawn : CommandBase
{
  private Hero hero;
  private Vector3 position;
  private Quaternion rotation;
  private Team team;
  private bool logCombat;

  public CommandArmySpawn(int armyId, Hero hero, Vector3 position, Quaternion rotation, Team team, bool logCombat)
    : base(armyId, CombatCommandId.COMBAT_COMMAND_ARMY_SPAWN)
  {
    this.hero = hero;
    this.position = position;
    this.rotation = rotation;
    this.team = team;
    this.logCombat = logCombat;
  }

  public CommandArmySpawn(MsgCombatCommand command)
    : base(command)
  {
    // The message carries no hero or rotation; a missing position leaves Vector3.zero.
    if (command.body.cmdArmySpawn != null)
    {
      if (command.body.cmdArmySpawn.position != null)
        this.position = this.DeserializeVector3(command.body.cmdArmySpawn.position);
      // Team and logCombat are read without any presence check, unlike position.
      this.team = command.body.cmdArmySpawn.team;
      this.logCombat = command.body.cmdArmySpawn.logCombat;
    }
  }

  public override void Process()
  {
    // The trailing false and 0 are passed unchanged to CreateArmy for every spawn made through
    // this command.
    Army army = CombatMgr.Instance.CreateArmy(this.ArmyId, this.hero, this.position, this.rotation, this.team, this.logCombat, false, 0);
  }

  protected override CombatCommandBody SerializeBody()
  {
    CombatCommandBody combatCommandBody = new CombatCommandBody();
    combatCommandBody.cmdArmySpawn = new CombatCommandArmySpawn();
    combatCommandBody.cmdArmySpawn.position = this.SerializeVector3(this.position);
    combatCommandBody.cmdArmySpawn.team = this.team;
    combatCommandBody.cmdArmySpawn.logCombat = this.logCombat;
    return combatCommandBody;
  }
}
