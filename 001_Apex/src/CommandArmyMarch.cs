/*
 * A combat command with no body beyond its army id; Process calls March on that army if it still
 * exists.
 */
using net.velmevel.proto;
using UnityEngine;

public class CommandArmyMarch : CommandBase
{

	public CommandArmyMarch( int armyId )
		: base( armyId, CombatCommandId.COMBAT_COMMAND_ARMY_MARCH )
	{
	}

	public CommandArmyMarch( MsgCombatCommand command ): base( command )
	{
	}

	public override void Process()
	{
		Army army = CombatObjMgr.Instance.GetArmy( ArmyId );
		if ( army != null ) {
			army.March();
		}
	}
}
