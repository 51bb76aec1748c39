/// <summary>
/// Inventory categories; Hide is 0, the default, then the four visible ones.
/// </summary>
public enum UIInventoryItemCategory
{
    Hide,
    Elixirs,
    Supplies,
    Relics,
    Rune
}
