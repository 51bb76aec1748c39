/*
 * A bodiless combat command that makes the army with the given id die; it does nothing if that
 * army is gone.
 */
using net.velmevel.proto;
using UnityEngine;

public class CommandArmyDie : CommandBase
{
	public CommandArmyDie( int armyId )
		: base( armyId, CombatCommandId.COMBAT_COMMAND_ARMY_DIE )
	{
	}

	public CommandArmyDie( MsgCombatCommand command ): base( command )
	{
	}

	public override void Process()
	{
		Army army = CombatObjMgr.Instance.GetArmy( ArmyId );
		if ( army != null ) {
			army.Die();
		}
	}
}
