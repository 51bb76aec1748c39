/// <summary>
/// Kinds of item a UI entry can represent, from items to experience.
/// </summary>
public enum UIItemType
{
    Item,
    Stone,
    Rune,
    Resource,
    Hero,
    Chest,
    Common,
    EXP
}
