/// <summary>
/// Holds a named entry with a count and a weight.
/// </summary>
public class ResEndNode
{
	public int count;
	public string name;
	public int weight;
}
