/// <summary>
/// Plain data record of four public fields with no behavior of its own.
/// </summary>
public class HeroStarInfo
{
    public int star;
    public int unlockCost;
    public int cost;
    public float growthModifier;
}
