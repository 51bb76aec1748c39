/*
 * A combat command that has one army run the ability in a given slot. It is built either from an
 * army id and slot or from a received MsgCombatCommand, and SerializeBody writes the slot back
 * into a message body.
 */
using System.Text;
using UnityEngine;
using net.velmevel.proto;

public class CommandArmyAbility : CommandBase
{
	private AbilitySlot m_abilitySlot;

	public CommandArmyAbility( int armyId, AbilitySlot abilitySlot )
		: base( armyId, CombatCommandId.COMBAT_COMMAND_ARMY_ABILITY )
	{
		m_abilitySlot = abilitySlot;
	}

	public CommandArmyAbility( MsgCombatCommand command ): base( command )
	{
		// If the body is missing or the slot is not flagged as specified, m_abilitySlot keeps its
		// default enum value, and Process still runs that slot.
		if ( command.body.cmdArmyAbility != null ) {
			if ( command.body.cmdArmyAbility.abilitySlotSpecified ) {
				m_abilitySlot = command.body.cmdArmyAbility.abilitySlot;
			}
		}
	}

	public override void Process()
	{
		Army army = CombatObjMgr.Instance.GetArmy( ArmyId );
		if ( army != null ) {
			army.RunAbility( m_abilitySlot );
		}
	}

	protected override CombatCommandBody SerializeBody()
	{
		CombatCommandBody body = new CombatCommandBody();
		body.cmdArmyAbility = new CombatCommandArmyAbility();
		body.cmdArmyAbility.abilitySlot = m_abilitySlot;
		return body;
	}

	// not doing this for performance reasons, but they are here in the event we want to debug this.
	public override void GetBodyDescription( StringBuilder builder )
	{
	}
}
