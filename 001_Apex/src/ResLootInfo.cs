/*
 * Extends the named entry with a list of drop entries and a total weight, all starting empty or at
 * zero.
 */
using System.Collections.Generic;

public class ResLootInfo : ResEndNode
{
	public ResLootInfo()
	{
		count = 0;
		weight = 0;
		totalWeight = 0;
		drops = new List<ResEndNode>();
	}

	public List<ResEndNode> drops;
	public int totalWeight;
}
