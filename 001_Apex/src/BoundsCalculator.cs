/*
 * Merges the world bounds of a transform's renderer with those of all its descendants; Start logs
 * the resulting size for the object it is attached to.
 */
using UnityEngine;

public class BoundsCalculator : MonoBehaviour
{
    void Start()
    {
        Debug.Log(GetBounds(transform).size);
    }

    public static Bounds GetBounds(Transform trans)
    {
        Renderer parentRender = trans.GetComponent<Renderer>();
        Bounds bounds = (parentRender != null) ? parentRender.bounds : new Bounds(); ;
        Renderer[] renders = trans.GetComponentsInChildren<Renderer>();
        foreach (Renderer child in renders)
        {
            if (child != parentRender)
            {
                // A zero-size box (no root renderer, or an empty one) is replaced by the first
                // child's bounds instead of being merged, so the origin is not pulled in.
                if (bounds.size == Vector3.zero)
                    bounds = child.bounds;
                else
                    bounds.Encapsulate(child.bounds);
            }
        }
        return bounds;
    }
}
