/// <summary>
/// Building state; UpgradingAndTraining marks both activities running at once.
/// </summary>
public enum UIBuildingStatus
{
    Idle,
    Upgrading,
    Training,
    UpgradingAndTraining
}
