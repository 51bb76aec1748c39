/*
 * Shares per-alpha copies of a shadow material. The copy keeps the shared material's RGB, replaces
 * its alpha, and is named by its key.
 */
using UnityEngine;

public class ShadowMatFlyWeight : HashFlyWeight<Material> {

    protected override Material BuildFlyWeight(IHashFlyWeightDiff org)
    {
        ShadowMatFlyWeightDiff diff = (ShadowMatFlyWeightDiff)org;

        return new Material(diff.shared)
        {
            color = new Color(diff.shared.color.r, diff.shared.color.g, diff.shared.color.b, diff.alpha),
            name = diff.GetKey()
        };
    }

    /// <summary>
    /// The key is uid followed by alpha. The shared material is not part of it, so a later call
    /// with the same uid and alpha returns the material built from the first call's material.
    /// </summary>
    public Material this[Material _shared, string uid, float a]
    {
        get
        {
            ShadowMatFlyWeightDiff xDiff = new ShadowMatFlyWeightDiff();

            xDiff.shared = _shared;
            xDiff.typeId = uid;
            xDiff.alpha = a;

            return GetFlyWeight(xDiff);
        }
    }
}
