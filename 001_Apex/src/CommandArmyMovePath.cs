/*
 * A combat command that sends an army along a list of positions. The path is either passed in
 * locally or rebuilt point by point from a received message with DeserializeVector3. SerializeBody
 * writes it back in the same order.
 */
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;
using System.Text;

public class CommandArmyMovePath : CommandBase
{
	private List<Vector3> m_path = new List<Vector3>();

	public CommandArmyMovePath( int armyId, List<Vector3> inPath )
		: base( armyId, CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_PATH )
	{
		if ( inPath != null ) {
			// The caller's list is kept by reference, so changes to it later change this path; a
			// null list leaves the path empty.
			m_path = inPath;
		}
	}

	public CommandArmyMovePath( MsgCombatCommand command ): base( command )
	{
		if ( command.body.cmdArmyMovePath != null ) {
			foreach ( MsgVector3 loc in command.body.cmdArmyMovePath.path ) {
				m_path.Add( DeserializeVector3( loc ) );
			}
		}
	}

	public override void Process()
	{
		Army army = CombatObjMgr.Instance.GetArmy( ArmyId );
		if ( army != null ) {
			// The army gets a fresh copy, so whatever MovePath does with its list leaves m_path
			// unchanged.
			List<Vector3> path = new List<Vector3>( m_path );
			army.MovePath( path );
		}
	}

	protected override CombatCommandBody SerializeBody()
	{
		CombatCommandBody body = new CombatCommandBody();
		body.cmdArmyMovePath = new CombatCommandArmyMovePath();
		foreach ( Vector3 loc in m_path ) {
			body.cmdArmyMovePath.path.Add( SerializeVector3( loc ) );
		}
		return body;
	}

	// not doing this for performance reasons, but they are here in the event we want to debug this.
	public override void GetBodyDescription( StringBuilder builder )
	{
	}
}
