/*
 * Base for combat commands that move between the local game and the network as MsgCombatCommand
 * messages. A command is built in one of two ways. Built locally, it stamps the army, the current
 * CommandRunner time and a command id. Built from a received message, it copies those same three
 * header fields. GetProtoBuf writes the header fields back and asks the subclass for its body
 * through SerializeBody. CreateCommandFromProto reads the header id and picks the matching
 * subclass to rebuild the command. Vectors pass through a fixed-point helper pair that scales by
 * 100, so both sides see the same rounded values.
 */
using System.Text;
using net.velmevel.proto;
using UnityEngine;

public abstract class CommandBase
{
	/// <summary>
	/// Time the command was created; for a received command this is the sender's timestamp, not
	/// local time.
	/// </summary>
	private float m_creationTime;

	private int m_armyId;

	protected string m_tab = @"	";
	private CombatCommandId m_commandId = CombatCommandId.COMBAT_COMMAND_INVALID;

	/// <summary>
	/// Subclasses apply the command's effect here.
	/// </summary>
	public abstract void Process();

	public CommandBase(int armyId, CombatCommandId commandType)
	{
		ArmyId = armyId;
		CreationTime = CommandRunner.Instance.GetTime();
		m_commandId = commandType;
	}

	/// <summary>
	/// Loads from network message
	/// </summary>
	public CommandBase(MsgCombatCommand command)
	{
		CreationTime = command.header.timestamp;
		ArmyId = command.header.armyId;
		m_commandId = command.header.commandId;
	}

	public float CreationTime
	{
		get => m_creationTime;
		private set => m_creationTime = value;
	}

	public int ArmyId
	{
		get => m_armyId;
		private set => m_armyId = value;
	}

	/// <summary>
	/// By default every command is accepted; subclasses override this to refuse a command whose
	/// conditions don't hold.
	/// </summary>
	public virtual bool CheckPreconditions()
	{
		return true;
	}

	/// <summary>
	/// Returns whatever text the builder already holds and adds nothing itself.
	/// </summary>
	public string GetDescription(StringBuilder builder)
	{
		return builder.ToString();
	}

	public virtual void GetBodyDescription(StringBuilder builder)
	{
	}

	/// <summary>
	/// No fancy ser/des, we just dump all this and let protobuf do the work
	/// </summary>
	public MsgCombatCommand GetProtoBuf()
	{
		MsgCombatCommand result = new MsgCombatCommand();
		result.header = new CombatCommandHeader();
		result.header.commandId = m_commandId;
		result.header.armyId = ArmyId;
		result.header.timestamp = CreationTime;
		result.body = SerializeBody();
		return result;
	}

	/// <summary>
	/// Overridable method to fill in the correct body (or bodies)
	/// </summary>
	protected virtual CombatCommandBody SerializeBody()
	{
		// A null body means the message carries only the header.
		return null;
	}

	protected MsgVector3 SerializeVector3(Vector3 v)
	{
		// Truncates toward zero after scaling, so precision is 0.01 units: x = 1.237 becomes 123,
		// and -1.237 becomes -123 rather than -124.
		return new MsgVector3
		{
			x = (float)((int)(v.x * 100f)),
			y = (float)((int)(v.y * 100f)),
			z = (float)((int)(v.z * 100f))
		};
	}

	protected Vector3 DeserializeVector3(MsgVector3 v)
	{
		// Undoes the scale of SerializeVector3, so 123 becomes 1.23; the truncated fraction is
		// already gone, so a round trip matches only to 0.01.
		return new Vector3
		{
			x = v.x / 100f,
			y = v.y / 100f,
			z = v.z / 100f
		};
	}

	/// <summary>
	/// Compare to CombatObj.CreateObjFromProtoBuf
	/// </summary>
	public static CommandBase CreateCommandFromProto(MsgCombatCommand command)
	{
		// Each header id maps to one subclass, which reads its own body from the message; an
		// unknown id logs a warning and returns null, so callers must check for null.
		switch (command.header.commandId)
		{
		case CombatCommandId.COMBAT_COMMAND_ARMY_ABILITY:
			return new CommandArmyAbility(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_DIE:
			return new CommandArmyDie(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_MARCH:
			return new CommandArmyMarch(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_POINT:
			return new CommandArmyMovePoint(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_TARGET:
			return new CommandArmyMoveTarget(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_REMOVE_BUFF:
			return new CommandArmyRemoveBuff(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_SPAWN:
			return new CommandArmySpawn(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_BUFF:
			return new CommandArmyTakeBuff(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_DAMAGE:
			return new CommandArmyTakeDamage(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_VICTORY:
			return new CommandArmyVictory(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_REMOVE_ENERGY:
			return new CommandArmyRemoveEnergy(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_PATH:
			return new CommandArmyMovePath(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_STUN:
			return new CommandArmyStun(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_SET_TARGET:
			return new CommandArmySetTarget(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_TURTLE:
			return new CommandArmyTurtle(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_FIRE_PROJECTILE:
			return new CommandArmyFireProjectile(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_ENABLE_PROCPAYLOAD:
			return new CommandArmyEnableProcPayload(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_DISABLE_PROCPAYLOAD:
			return new CommandArmyDisableProcPayload(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_TELEPORT_POINT:
			return new CommandArmyTeleport(command);
		case CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_LIFESTEAL:
			return new CommandArmyTakeLifeSteal(command);
		default:
			UnityEngine.Debug.LogWarning(string.Format(@"Unrecognized commandId enumeration: {0}", command.header.commandId.ToString()));
			return null;
		}
	}
}
