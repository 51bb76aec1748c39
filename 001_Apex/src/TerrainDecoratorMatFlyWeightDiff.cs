/*
 * The key joins the object name and alpha, for example "rock" and 1 gives "rock1".
 */
using UnityEngine;

public class TerrainDecoratorMatFlyWeightDiff : IHashFlyWeightDiff
{
	public string objsName;
	public float alpha;
	public Material shared;

	public string GetKey()
	{
		return string.Format("{0}{1}", objsName, alpha);
	}
}
