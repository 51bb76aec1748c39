/*
 * A combat command reporting that a projectile was fired. It carries a payload id, an initiator id
 * and a target id on top of the army id. It is built locally or from a received MsgCombatCommand,
 * SerializeBody writes all three ids back, and Process hands them to the matching ability payload.
 */
using net.velmevel.proto;
using UnityEngine;
using System.Text;

public class CommandArmyFireProjectile : CommandBase
{
	private int m_payloadId;
	private int m_initiatorId;
	private int m_targetId;

	public CommandArmyFireProjectile( int armyId, int payloadId, int initiatorId, int targetId )
		: base( armyId, CombatCommandId.COMBAT_COMMAND_ARMY_FIRE_PROJECTILE )
	{
		m_payloadId = payloadId;
		m_initiatorId = initiatorId;
		m_targetId = targetId;
	}

	public CommandArmyFireProjectile( MsgCombatCommand command ): base( command )
	{
		// Each of the three ids is read only when flagged as specified; otherwise it stays 0.
		if ( command.body.cmdArmyFireProjectile != null ) {
			if ( command.body.cmdArmyFireProjectile.payloadIdSpecified ) {
				m_payloadId = command.body.cmdArmyFireProjectile.payloadId;
			}
			if ( command.body.cmdArmyFireProjectile.initiatorIdSpecified ) {
				m_initiatorId = command.body.cmdArmyFireProjectile.initiatorId;
			}
			if ( command.body.cmdArmyFireProjectile.targetIdSpecified ) {
				m_targetId = command.body.cmdArmyFireProjectile.targetId;
			}
		}
	}

	public override void Process()
	{
		// ArmyId plays no part here. The payload found by m_payloadId is told about the shot from
		// the initiator to the target, and a missing payload is logged as an error instead.
		IAbilityPayloadQuery payload = AbilityManager.Instance.GetPayload( m_payloadId );
		if ( payload != null ) {
			payload.IPQ_OnProjectileFired( m_initiatorId, m_targetId );
		} else {
			Debug.LogError( j.StringTable.Get(48995) );
		}
	}

	protected override CombatCommandBody SerializeBody()
	{
		CombatCommandBody body = new CombatCommandBody();
		body.cmdArmyFireProjectile = new CombatCommandArmyFireProjectile();
		body.cmdArmyFireProjectile.payloadId = m_payloadId;
		body.cmdArmyFireProjectile.initiatorId = m_initiatorId;
		body.cmdArmyFireProjectile.targetId = m_targetId;

		return body;
	}

	// not doing this for performance reasons, but they are here in the event we want to debug this.
	public override void GetBodyDescription( StringBuilder builder )
	{
	}
}
