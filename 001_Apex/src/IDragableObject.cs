/// <summary>
/// Drag callbacks; OnDragBegin returns the starting x and y through out parameters.
/// </summary>
public interface IDragableObject
{
    void OnDragBegin(out int x, out int y);
    void OnDragMove(int x, int y);
    void OnDragEnd(int x, int y);
    void OnDragAbort(int x, int y);
}
