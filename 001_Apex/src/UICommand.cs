/*
 * Names the commands that UI controls send to the game client, each a fixed string. Fire routes
 * them with any arguments to ClientControl.Instance.HandleUICommand. The constants are grouped by
 * subject: unit orders and ability targeting, building actions, council actions, building views,
 * and selection.
 */
using UnityEngine;

public class UICommand
{
	/// <summary>
	/// The handler tells commands apart by these strings, so changing a value breaks any code that
	/// compares against the old literal.
	/// </summary>
	public const string UNIT_AI						=	"UnitAI";
	public const string UNIT_DEFEND					=	"UnitDefend";
	public const string UNIT_RETREAT				=	"UnitRetreat";
	public const string UNIT_FORMATIONS				=	"UnitFormations";
	public const string UNIT_DIRECTION				=	"UnitDirection";
	public const string UNIT_INFO					=	"UnitInfo";
	public const string UNIT_REMOVE					=	"UnitRemove";
    public const string UNIT_CAST					=	"UnitCast";
    public const string UNIT_TERRAIN_CAST			=	"UnitTerrainCast";
    
	public const string UNIT_SELECT_ABILITY         =	"UnitSelectAbility";
    public const string UNIT_SELECT_TERRAIN_ABILITY =   "UnitSelectTerrainAbility";

	public const string UNIT_CANCEL_ABILITY_SELECTION	    =	"UnitCancelAbilitySelection";
	public const string UNIT_CANCEL_DIRECTION_SELECTION	    =	"UnitCancelDirectionSelection";
	public const string UNIT_DEFEND_CONFIRM				    =	"UnitDefendConfirm";
	public const string UNIT_DEPLOY_REMOVE					=	"UnitDeployRemove";

	public const string BUILDING_INFO				=	"BuildingInfo";
	public const string BUILDING_UPGRADE			=	"BuildingUpgrade";
	public const string BUILDING_GATHER				=	"BuildingGather";
	public const string BUILDING_CANCEL				=	"BuildingCancel";
	public const string BUILDING_FINISH				=	"BuildingFinish";
	public const string BUILDING_TURNLEFT			=	"BuildingTurnLeft";
	public const string BUILDING_TURNRIGHT			=	"BuildingTurnRight";
    public const string BUILDING_CUSTOMIZE			=	"BuildingCustomize";
	
	public const string COUNCIL_TRIBUTE				=	"CouncilTribute";
	public const string COUNCIL_PROMOTE				=	"CouncilPromote";
	public const string COUNCIL_SELL				=	"CouncilSell";
	
	public const string BARRACK_VIEW				=	"BarrackView";
	public const string TEMPLE_VIEW					=	"TempleView";

	public const string UNIT_ENTITY_TARGET_CAST		=   "UnitEntityTargetCast";
	public const string CANCEL_UNIT_SELECTION		=   "CancelUnitSelection";

	public const string SELECT_UNIT					=   "SelectUnit";
	public const string SELECT_HERO					=   "SelectHero";
	public const string VIEW_UNIT					=   "ViewUnit";
	
	public const string COMBAT_ABILITY_SEL			=   "CombatAbilitySel";

	/// <summary>
	/// The arguments pass through unchanged as an object array, empty when none are given. Their
	/// number and types are not checked here; each command's handler decides what it expects.
	/// </summary>
	public static void Fire(string cmd, params object[] cmdArgs)
	{
		ClientControl.Instance.HandleUICommand(cmd, cmdArgs);
	}
}
