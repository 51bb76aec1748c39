/// <summary>
/// Axes a random movement may use; None is 0 and disables movement.
/// </summary>
public enum RandomMoveCoordinates
{
    None,
    XY,
    XZ,
    YZ,
    XYZ
}
