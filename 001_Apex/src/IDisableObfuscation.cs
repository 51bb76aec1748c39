/// <summary>
/// Marks a class whose names must stay as written, because the engine or a message reaches its
/// members by name (component callbacks, SendMessage targets).
/// </summary>
public interface IDisableObfuscation
{
}
