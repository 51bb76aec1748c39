/*
 * Carries one damage hit against an army. It holds the attacker id, the ability, payload and
 * behavior names, the attack's direction and world location, a crit flag, a flank bonus, whether
 * the hit is a proc, and the ability level. Process passes all ten values to the army's
 * ApplyDamage. It then looks up the payload data by name and, if that data names a soldier-hit
 * effect, plays the effect at the army's commander target point. SerializeBody and the message
 * constructor mirror each other field for field.
 */
using net.velmevel.proto;
using System;
using System.Text;
using UnityEngine;

public class CommandArmyTakeDamage : CommandBase
{
  private int attackerId;
  private string abilityName;
  private string payloadName;
  private string behaviorName;
  private Vector3 attackDirection;
  private Vector3 attackLocation;
  private bool critIfAllowed;
  private FlankBonus flankBonus;
  private bool isProc;
  private int abilityLevel;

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

  public string PayloadName
  {
    get
    {
      return this.payloadName;
    }
    private set
    {
      this.payloadName = value;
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

  public Vector3 AttackDirection
  {
    get
    {
      return this.attackDirection;
    }
    private set
    {
      this.attackDirection = value;
    }
  }

  public Vector3 AttackLocation
  {
    get
    {
      return this.attackLocation;
    }
    private set
    {
      this.attackLocation = value;
    }
  }

  public bool CritIfAllowed
  {
    get
    {
      return this.critIfAllowed;
    }
    private set
    {
      this.critIfAllowed = value;
    }
  }

  public FlankBonus FlankBonus
  {
    get
    {
      return this.flankBonus;
    }
    private set
    {
      this.flankBonus = value;
    }
  }

  public bool IsProc
  {
    get
    {
      return this.isProc;
    }
    private set
    {
      this.isProc = value;
    }
  }

  public int AbilityLevel
  {
    get
    {
      return this.abilityLevel;
    }
    private set
    {
      this.abilityLevel = value;
    }
  }

  public CommandArmyTakeDamage(int armyId, int attackerId, string abilityName, string payloadName, string behaviorName, Vector3 attackDirection, Vector3 attackLocation, bool critIfAllowed, FlankBonus flankBonus, bool isProc, int abilityLevel)
    : base(armyId, CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_DAMAGE)
  {
    this.AttackerId = attackerId;
    this.AbilityName = abilityName;
    this.PayloadName = payloadName;
    this.BehaviorName = behaviorName;
    this.AttackDirection = attackDirection;
    this.AttackLocation = attackLocation;
    this.CritIfAllowed = critIfAllowed;
    this.FlankBonus = flankBonus;
    this.IsProc = isProc;
    this.AbilityLevel = abilityLevel;
  }

  public CommandArmyTakeDamage(MsgCombatCommand command)
    : base(command)
  {
    // With no body, every field keeps its default: attacker id and level 0, names null, vectors
    // Vector3.zero, and crit and proc false.
    if (command.body.cmdArmyTakeDamage == null)
      return;
    if (command.body.cmdArmyTakeDamage.attackerIdSpecified)
      this.AttackerId = command.body.cmdArmyTakeDamage.attackerId;
    if (command.body.cmdArmyTakeDamage.abilityNameSpecified)
      this.AbilityName = command.body.cmdArmyTakeDamage.abilityName;
    if (command.body.cmdArmyTakeDamage.payloadNameSpecified)
      this.PayloadName = command.body.cmdArmyTakeDamage.payloadName;
    if (command.body.cmdArmyTakeDamage.behaviorNameSpecified)
      this.BehaviorName = command.body.cmdArmyTakeDamage.behaviorName;
    // The two vectors are nested objects rather than scalar fields, so they are checked for null
    // instead of a Specified flag; a missing one stays Vector3.zero.
    if (command.body.cmdArmyTakeDamage.attackDirection != null)
      this.AttackDirection = this.DeserializeVector3(command.body.cmdArmyTakeDamage.attackDirection);
    if (command.body.cmdArmyTakeDamage.attackLocation != null)
      this.AttackLocation = this.DeserializeVector3(command.body.cmdArmyTakeDamage.attackLocation);
    if (command.body.cmdArmyTakeDamage.critIfAllowedSpecified)
      this.CritIfAllowed = command.body.cmdArmyTakeDamage.critIfAllowed;
    if (command.body.cmdArmyTakeDamage.flankBonusSpecified)
      this.FlankBonus = command.body.cmdArmyTakeDamage.flankBonus;
    if (command.body.cmdArmyTakeDamage.isProcSpecified)
      this.IsProc = command.body.cmdArmyTakeDamage.isProc;
    if (!command.body.cmdArmyTakeDamage.abilityLevelSpecified)
      return;
    this.AbilityLevel = command.body.cmdArmyTakeDamage.abilityLevel;
  }

  public override void Process()
  {
    Army army = CombatObjMgr.Instance.GetArmy(this.ArmyId);
    if (!((UnityEngine.Object) army != (UnityEngine.Object) null))
      return;
    // Damage is applied before any effect work, so the early returns below only ever skip visuals
    // and never the hit itself.
    army.ApplyDamage(this.AttackerId, this.AbilityName, this.PayloadName, this.BehaviorName, this.AttackDirection, this.AttackLocation, this.CritIfAllowed, this.FlankBonus, this.IsProc, this.AbilityLevel);
    // The payload is looked up by the same PayloadName that was just handed to ApplyDamage.
    AbilityDataPayload abilityDataPayload = AbilityDataPayload.GetAbilityDataPayload(this.PayloadName);
    // A null or empty soldier-hit effect name ends Process here, and no effect is played.
    if (string.IsNullOrEmpty(abilityDataPayload.FXPack.SoldierHitFX))
      return;
    // The effect is spawned at the commander's target point with new Quaternion(), the all-zero
    // struct, not Quaternion.identity.
    IFXInstance ifxInstance = FXMgr.PlayFX(abilityDataPayload.FXPack.SoldierHitFX, army.ICO_CommanderTargetPoint.position, new Quaternion());
    // On success, NGUITools.SetLayer moves the effect object onto the commander's GameObject
    // layer, so it is rendered and culled on that layer; a null instance instead logs a warning
    // ending in the effect name.
    if (ifxInstance != null)
      NGUITools.SetLayer(ifxInstance.GameObject, army.ICO_Commander.IASQ_GameObject.layer);
    else
      UnityEngine.Debug.LogWarning((object) (j.StringTable.Get(49268) + abilityDataPayload.FXPack.SoldierHitFX));
  }

  protected override CombatCommandBody SerializeBody()
  {
    CombatCommandBody combatCommandBody = new CombatCommandBody();
    combatCommandBody.cmdArmyTakeDamage = new CombatCommandArmyTakeDamage();
    combatCommandBody.cmdArmyTakeDamage.attackerId = this.AttackerId;
    combatCommandBody.cmdArmyTakeDamage.abilityName = this.AbilityName;
    combatCommandBody.cmdArmyTakeDamage.payloadName = this.PayloadName;
    combatCommandBody.cmdArmyTakeDamage.behaviorName = this.BehaviorName;
    // Both vectors are always serialized, even when they are Vector3.zero.
    combatCommandBody.cmdArmyTakeDamage.attackDirection = this.SerializeVector3(this.AttackDirection);
    combatCommandBody.cmdArmyTakeDamage.attackLocation = this.SerializeVector3(this.AttackLocation);
    combatCommandBody.cmdArmyTakeDamage.critIfAllowed = this.CritIfAllowed;
    combatCommandBody.cmdArmyTakeDamage.flankBonus = this.FlankBonus;
    combatCommandBody.cmdArmyTakeDamage.isProc = this.IsProc;
    combatCommandBody.cmdArmyTakeDamage.abilityLevel = this.AbilityLevel;
    return combatCommandBody;
  }

  public override void GetBodyDescription(StringBuilder builder)
  {
  }
}
