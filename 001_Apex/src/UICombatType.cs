/// <summary>
/// Kind of combat: Campaign, Toc, Pvp or Dungeon.
/// </summary>
public enum UICombatType
{
    Campaign,
    Toc,
    Pvp,
    Dungeon
}
