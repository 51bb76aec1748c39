/// <summary>
/// Where an item drops: the campaign's unique id and the drop rate there, out of 10000.
/// </summary>
public class ItemLinkInfo
{
    public string node;
    public int rate;

    public ItemLinkInfo(string node, int rate)
    {
        this.node = node;
        this.rate = rate;
    }
}
