/*
 * Animation event relay that forwards each named event to the ISoldierAnimEvents target assigned
 * by Soldier.Awake. DEF_ events go to the default-ability handlers and ACT_ events to the
 * active-ability ones. SND_ and ANM_ events go to the footstep and locomotion hooks.
 */
using UnityEngine;

public class SoldierAnimEvents : MonoBehaviour {
	public ISoldierAnimEvents ISoldier
	{
		get; set;
	}
	
	private void Awake () {
		// Registers this GameObject as the event receiver only when an adapter with an animator
		// exists and no receiver is set yet, so an existing receiver is kept.
		ISoldier = null;
		MeshAnimatorAdapter adapter = GetComponent<MeshAnimatorAdapter>();
		if( adapter != null && adapter.animator && adapter.animator.eventReciever == null ) {
			adapter.animator.eventReciever = this.gameObject;
		}
	}

	// - EVENTS - //
	public void DEF_CastEvent( )		{	if( ISoldier != null ) { ISoldier.ISAE_CastEvent(); } }
	public void DEF_SwipeStartEvent( )	{	if( ISoldier != null ) { ISoldier.ISAE_SwipeStartEvent(); } }
	public void DEF_SwipeEndEvent( )	{	if( ISoldier != null ) { ISoldier.ISAE_SwipeEndEvent(); } }
	public void DEF_ExecuteEvent( )		{	if( ISoldier != null ) { ISoldier.ISAE_ExecuteEvent(); } }

	public void ACT_CastEvent( )		{	if( ISoldier != null ) { ISoldier.ISAE_CastEventActive(); } }
	public void ACT_SwipeStartEvent( )	{	if( ISoldier != null ) { ISoldier.ISAE_SwipeStartEventActive(); } }
	public void ACT_SwipeEndEvent( )	{	if( ISoldier != null ) { ISoldier.ISAE_SwipeEndEventActive(); } }
	public void ACT_ExecuteEvent( )		{	if( ISoldier != null ) { ISoldier.ISAE_ExecuteEventActive(); } }

	public void SND_Footstep( )			{	if( ISoldier != null ) { ISoldier.ISAE_FootstepEvent(); } }
	public void ANM_LocomotionEnter()	{	if( ISoldier != null ) { ISoldier.ISAE_LocomotionEnter();} }
	public void ANM_DefaultAbilityExit(){	if( ISoldier != null ) { ISoldier.ISAE_DefaultAbilityExit();} }
	public void ANM_ActiveAbilityExit() {	if( ISoldier != null ) {	ISoldier.ISAE_ActiveAbilityExit();} 	}

}
