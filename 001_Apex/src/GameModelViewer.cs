/*
 * Acts as its own ModelViewer host. SetupViewport hands the two corner transforms to a UIViewport.
 * SetModel clears the stage, loads a prefab from Resources and instantiates it under stageTrans on
 * a named layer, optionally with AutoPlayAnimations attached.
 */
using UnityEngine;

public class GameModelViewer : ModelViewer, IModelViewerHost
{
	private string modelName;

	public Transform viewportTopLeft;

	public Transform viewportBottomRight;

	public LayerMask layerMask;

	private int m_displayLayer;

	private int m_displayLayerMask;

	public bool autoPlayAnimations = true;

	public void Show()
	{
		Show(this);
	}

	/// <summary>
	/// fullscreen is always reported false, including when viewport is null.
	/// </summary>
	public void SetupViewport(UIViewport viewport, out bool fullscreen)
	{
		fullscreen = false;
		if (viewport == null)
		{
			return;
		}
		viewport.topLeft = viewportTopLeft;
		viewport.bottomRight = viewportBottomRight;
	}

	public void SetModel(string name)
	{
		// The stage is cleared before the name is checked, so a null or empty name simply empties
		// the viewer.
		Clear();
		if (string.IsNullOrEmpty(name))
		{
			return;
		}
		GameObject gameObject = Resources.Load(name) as GameObject;
		if (gameObject == null)
		{
			Debug.LogWarning(j.StringTable.Get(92434) + name + j.StringTable.Get(33131));
			return;
		}
		GameObject gameObject2 = (GameObject)Object.Instantiate(gameObject);
		if (!(gameObject2 == null))
		{
			// Local values are saved before reparenting because setting transform.parent keeps the
			// world pose and changes them. Restoring them keeps the prefab's authored pose
			// relative to the stage.
			Vector3 localScale = gameObject2.transform.localScale;
			Vector3 localPosition = gameObject2.transform.localPosition;
			Quaternion localRotation = gameObject2.transform.localRotation;
			gameObject2.transform.parent = stageTrans;
			gameObject2.transform.localPosition = localPosition;
			gameObject2.transform.localScale = localScale;
			gameObject2.transform.localRotation = localRotation;
			// NGUITools.SetLayer applies the layer to the instance and all of its children.
			NGUITools.SetLayer(gameObject2, LayerMask.NameToLayer(j.StringTable.Get(92471)));
			if (autoPlayAnimations)
			{
				gameObject2.AddComponent<AutoPlayAnimations>();
			}
		}
	}
}
