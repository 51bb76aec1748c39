/// <summary>
/// Slot state: Empty at 0, then Reserved, then Occupied.
/// </summary>
public enum SlotStatus
{
    Empty,
    Reserved,
    Occupied
}
