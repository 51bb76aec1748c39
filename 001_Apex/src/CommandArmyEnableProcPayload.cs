/*
 * The mirror of the disable-proc-payload command: it carries an army id and a buff id and switches
 * that buff's proc payload back on. It is built locally or from a received MsgCombatCommand, and
 * its body holds only the buff id.
 */
using net.velmevel.proto;
using UnityEngine;
using System.Text;

public class CommandArmyEnableProcPayload : CommandBase
{
	private int m_buffId;

	public CommandArmyEnableProcPayload( int armyId, int buffId )
		: base( armyId, CombatCommandId.COMBAT_COMMAND_ARMY_ENABLE_PROCPAYLOAD )
	{
		BuffId = buffId;
	}

	public CommandArmyEnableProcPayload( MsgCombatCommand command ): base( command )
	{
		// A missing body or an unflagged buffId leaves BuffId at 0.
		if ( command.body.cmdArmyEnableProcPayload != null ) {
			if ( command.body.cmdArmyEnableProcPayload.buffIdSpecified ) {
				BuffId = command.body.cmdArmyEnableProcPayload.buffId;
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
			// The army only has to exist; the buff itself is looked up by id through BuffManager.
			Buff buff = BuffManager.Instance.GetBuff( BuffId );
			if ( buff != null ) {
				buff.EnableProcPayload();
			}
		}
	}

	protected override CombatCommandBody SerializeBody()
	{
		CombatCommandBody body = new CombatCommandBody();
		body.cmdArmyEnableProcPayload = new CombatCommandArmyEnableProcPayload();
		body.cmdArmyEnableProcPayload.buffId = BuffId;
		return body;
	}

	// not doing this for performance reasons, but they are here in the event we want to debug this.
	public override void GetBodyDescription( StringBuilder builder )
	{
	}
}
