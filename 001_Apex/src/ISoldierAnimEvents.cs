/// <summary>
/// Animation event hooks for a soldier: cast, swipe start, swipe end and execute, each in a plain
/// form and an Active form, plus footsteps and the transitions into locomotion and out of the
/// default or active ability.
/// </summary>
public interface ISoldierAnimEvents : IDisableObfuscation
{
    void ISAE_CastEvent();
    void ISAE_SwipeStartEvent();
    void ISAE_SwipeEndEvent();
    void ISAE_ExecuteEvent();

    void ISAE_CastEventActive();
    void ISAE_SwipeStartEventActive();
    void ISAE_SwipeEndEventActive();
    void ISAE_ExecuteEventActive();

    void ISAE_FootstepEvent();

    void ISAE_LocomotionEnter();
    void ISAE_DefaultAbilityExit();
    void ISAE_ActiveAbilityExit();
}
