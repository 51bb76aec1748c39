/// <summary>
/// Combat control actions for tutorials: pause, unpause, clear and skip deploy.
/// </summary>
public enum TA_CombatCtrlType
{
    Pause,
    Unpause,
    Clear,
    SkipDeploy
}
