/// <summary>
/// Callback invoked so an implementer can refresh after game resources change.
/// </summary>
public interface IGameResourceUpdate
{
	void HandleResourceUpdate ();
}
