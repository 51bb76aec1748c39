/*
 * A combat command that switches off the proc payload of one buff and carries an army id and a
 * buff id. It comes either from local ids or from a received MsgCombatCommand. SerializeBody puts
 * the buff id back into a message body, and Process applies it.
 */
using net.velmevel.proto;
using UnityEngine;
using System.Text;

public class CommandArmyDisableProcPayload : CommandBase
{
	private int m_buffId;

	public CommandArmyDisableProcPayload( int armyId, int buffId )
		: base( armyId, CombatCommandId.COMBAT_COMMAND_ARMY_DISABLE_PROCPAYLOAD )
	{
		BuffId = buffId;
	}

	public CommandArmyDisableProcPayload( MsgCombatCommand command ): base( command )
	{
		// If there is no body, or buffId is not flagged as specified, BuffId stays 0.
		if ( command.body.cmdArmyDisableProcPayload != null ) {
			if ( command.body.cmdArmyDisableProcPayload.buffIdSpecified ) {
				BuffId = command.body.cmdArmyDisableProcPayload.buffId;
			}
		}
	}

	public int BuffId
	{
		get
		{
			return m_buffId;
		}
		private set
		{
			m_buffId = value;
		}
	}

	public override void Process()
	{
		Army army = CombatObjMgr.Instance.GetArmy( ArmyId );
		if ( army != null ) {
			// The army lookup only decides whether anything happens at all; the buff is found
			// through BuffManager by its id, not through the army.
			Buff buff = BuffManager.Instance.GetBuff( BuffId );
			if ( buff != null ) {
				buff.DisableProcPayload();
			}
		}
	}

	protected override CombatCommandBody SerializeBody()
	{
		CombatCommandBody body = new CombatCommandBody();
		body.cmdArmyDisableProcPayload = new CombatCommandArmyDisableProcPayload();
		body.cmdArmyDisableProcPayload.buffId = BuffId;
		return body;
	}

	// not doing this for performance reasons, but they are here in the event we want to debug this.
	public override void GetBodyDescription( StringBuilder builder )
	{
	}
}
