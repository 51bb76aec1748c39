using UnityEngine;

// to toggle lod between hight and low detail
// assume there two set of renderer, one for high detail (near), one for low detail (far)
// the hight detail stuff will be disappear 8% height area from screen bottom
// then, you can see low detail stuff 
public class LODController : MonoBehaviour
{
	private LODGroup group;
	public Renderer[] renderersHigh;
	public Renderer[] renderersLow;
	public float screenRelativeTransitionHeight = 0.08f;
	
	void Start ()
	{
		if (screenRelativeTransitionHeight < 0 || screenRelativeTransitionHeight > 1) 
		{
			Debug.LogWarning("invalid value for lod transition height, use normalized height, example : 50/100 = 0.5");
			// A value outside 0..1 is folded into range, for example -1.3 becomes 0.3; a value of
			// exactly 1 is in range and is left as it is.
			screenRelativeTransitionHeight = (Mathf.Abs(screenRelativeTransitionHeight) % 1);
			Debug.Log(screenRelativeTransitionHeight);
		}
		
		// Adds a new LODGroup on every Start, so this component expects an object that has no
		// LODGroup of its own.
		group = gameObject.AddComponent<LODGroup>();

		LOD[] lods = new LOD[2];
		lods[0] = new LOD (screenRelativeTransitionHeight, renderersHigh);
		// A threshold of 0 keeps the low detail renderers visible however small the object appears
		// on screen, so they are never culled.
		lods[1] = new LOD (0, renderersLow);
		
		group.SetLODs(lods);
		group.RecalculateBounds();
	}
}
