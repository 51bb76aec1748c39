/*
 * The key joins typeId and alpha as text, for example "shadow" and 0.5 gives "shadow0.5".
 */
using UnityEngine;
public class ShadowMatFlyWeightDiff : IHashFlyWeightDiff
{
    public string	typeId = "";
	public float    alpha = 0.0f;
	public Material shared = null;

    public string GetKey()
    {
        return string.Format("{0}{1}", typeId, alpha);
    }
}
