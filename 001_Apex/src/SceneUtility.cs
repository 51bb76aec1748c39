/// <summary>
/// Names of the scenes the start loads additively: the launcher's UI and the core (GameCore,
/// ClientControl, ONetworkClient).
/// </summary>
public static class SceneUtility
{
    public const string Launcher = "Launcher";
    public const string Core = "Core";
}
