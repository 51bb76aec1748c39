/// <summary>
/// Moments that trigger a tutorial event, from deploy and combat phases to game, manor and campaign
/// entry and confirm steps.
/// </summary>
public enum TutorialEventTrigger
{
    None,
    DeployEnter,
    DeployExit,
    FlyoverEnter,
    CombatStart,
    CombatResultConfirm,
    HeroAbilityCast,
    CombatEnd,
    GameEntry,
    CombatBeginMovingDeploy,
    ManorEntry,
    CampaignEntry,
    SetupConifrm,
    EditTeamConfirm
}
