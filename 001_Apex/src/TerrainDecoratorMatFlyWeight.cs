/*
 * Shares per-alpha copies of a terrain decorator material. Alpha goes into the shader property
 * "_Alpha" rather than the colour.
 */
using UnityEngine;

public class TerrainDecoratorMatFlyWeight : HashFlyWeight<Material>
{
	protected override Material BuildFlyWeight(IHashFlyWeightDiff org)
	{
		TerrainDecoratorMatFlyWeightDiff diff = (TerrainDecoratorMatFlyWeightDiff)org;
		var mat = new Material(diff.shared);
		mat.name = diff.GetKey();
		mat.SetFloat("_Alpha", diff.alpha);
		return mat;
	}

	/// <summary>
	/// The key is the object name plus alpha. The shared material is used only when the key is
	/// first built.
	/// </summary>
	public Material this[string nameObj, float a, Material _shared]
	{
		get
		{
			TerrainDecoratorMatFlyWeightDiff xDiff = new TerrainDecoratorMatFlyWeightDiff();

			xDiff.objsName = nameObj;
			xDiff.alpha = a;
			xDiff.shared = _shared;

			return this.GetFlyWeight(xDiff);
		}
	}
}
