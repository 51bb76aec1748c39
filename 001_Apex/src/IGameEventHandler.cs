/// <summary>
/// Handles a protobuf GameEventType with any number of extra arguments.
/// </summary>
public interface IGameEventHandler
{
	void HandleGameEvent(net.velmevel.proto.GameEventType type, params object[] args);
}
