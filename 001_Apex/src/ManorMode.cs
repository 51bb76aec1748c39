/// <summary>
/// Whether the manor is being managed by its owner or visited.
/// </summary>
public enum ManorMode
{
    Manage,
    Visit,
}
