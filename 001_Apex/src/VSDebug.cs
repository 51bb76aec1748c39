/// <summary>
/// Timed sections around the costly target searches, taken only while enable is set; they are
/// recorded with the game's other profile samples (DebugUtility).
/// </summary>
public class VSDebug
{
    public static bool enable = false;

    public static void BeginSample(string name)
    {
        DebugUtility.BeginSample(name);
    }

    public static void EndSample()
    {
        DebugUtility.EndSample();
    }
}
