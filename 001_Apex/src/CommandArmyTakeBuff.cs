/*
 * Applies a buff to an army and records the buff id, the attacker id, and the ability and behavior
 * names it came from. CheckPreconditions returns false in only one case: the army exists and is
 * alive, but BuffManager does not know the buff id. Process has the army apply the buff and then,
 * if the manager holds that buff, calls OnActivate on it. All four values round-trip through the
 * message body.
 */
using net.velmevel.proto;
using System;
using System.Text;
using UnityEngine;

public class CommandArmyTakeBuff : CommandBase
{
  private int buffId;
  private int attackerId;
  private string abilityName;
  private string behaviorName;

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

  public int AttackerId
  {
    get
    {
      return this.attackerId;
    }
    private set
    {
      this.attackerId = value;
    }
  }

  public string AbilityName
  {
    get
    {
      return this.abilityName;
    }
    private set
    {
      this.abilityName = value;
    }
  }

  public string BehaviorName
  {
    get
    {
      return this.behaviorName;
    }
    private set
    {
      this.behaviorName = value;
    }
  }

  public CommandArmyTakeBuff(int armyId, int buffId, int attackerId, string abilityName, string behaviorName)
    : base(armyId, CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_BUFF)
  {
    this.BuffId = buffId;
    this.AttackerId = attackerId;
    this.AbilityName = abilityName;
    this.BehaviorName = behaviorName;
  }

  public CommandArmyTakeBuff(MsgCombatCommand command)
    : base(command)
  {
    // Each field is copied only when marked as set; otherwise the ids stay 0 and the names stay
    // null.
    if (command.body.cmdArmyTakeBuff == null)
      return;
    if (command.body.cmdArmyTakeBuff.buffIdSpecified)
      this.BuffId = command.body.cmdArmyTakeBuff.buffId;
    if (command.body.cmdArmyTakeBuff.attackerIdSpecified)
      this.AttackerId = command.body.cmdArmyTakeBuff.attackerId;
    if (command.body.cmdArmyTakeBuff.abilityNameSpecified)
      this.AbilityName = command.body.cmdArmyTakeBuff.abilityName;
    if (!command.body.cmdArmyTakeBuff.behaviorNameSpecified)
      return;
    this.BehaviorName = command.body.cmdArmyTakeBuff.behaviorName;
  }

  public override bool CheckPreconditions()
  {
    // Case by case: a missing army returns true; a living army returns whether the buff exists; a
    // dead army logs a message and still returns true.
    Army army = CombatObjMgr.Instance.GetArmy(this.ArmyId);
    if ((UnityEngine.Object) army != (UnityEngine.Object) null)
    {
      if (army.IsAlive)
        return BuffManager.Instance.CheckBuffExist(this.BuffId);
      UnityEngine.Debug.Log((object) j.StringTable.Get(49155));
    }
    return true;
  }

  public override void Process()
  {
    Army army = CombatObjMgr.Instance.GetArmy(this.ArmyId);
    if (!((UnityEngine.Object) army != (UnityEngine.Object) null))
      return;
    // Uses the same order as CommandArmyRemoveBuff: the army is updated first, then the buff's own
    // hook runs if the manager has the buff.
    army.ApplyBuff(this.BuffId, this.AttackerId, this.AbilityName, this.BehaviorName);
    Buff buff = BuffManager.Instance.GetBuff(this.BuffId);
    if (buff == null)
      return;
    buff.OnActivate();
  }

  protected override CombatCommandBody SerializeBody()
  {
    CombatCommandBody combatCommandBody = new CombatCommandBody();
    combatCommandBody.cmdArmyTakeBuff = new CombatCommandArmyTakeBuff();
    combatCommandBody.cmdArmyTakeBuff.buffId = this.BuffId;
    combatCommandBody.cmdArmyTakeBuff.attackerId = this.AttackerId;
    combatCommandBody.cmdArmyTakeBuff.abilityName = this.AbilityName;
    combatCommandBody.cmdArmyTakeBuff.behaviorName = this.BehaviorName;
    return combatCommandBody;
  }

  public override void GetBodyDescription(StringBuilder builder)
  {
  }
}
