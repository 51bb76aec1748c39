/*
 * Fills the scene with randomly chosen prefab instances and lets a tester add or remove them at
 * runtime through an IMGUI menu, for stress testing. Each TestObjectCfg defines a group with
 * template prefabs, a parent root and spawn counts. Start sets the frame-rate target, creates a
 * root under this object for each group that lacks one, and spawns each group's initialNum
 * objects. OnGUI draws one button row per group, and the root's childCount doubles as the group's
 * live object count.
 */
using System;
using UnityEngine;

public class PerformanceTestMgr : MonoBehaviour
{
	/// <summary>
	/// One spawn group: templates are picked at random, instances go under root, initialNum are
	/// spawned at Start, and batchNum is used by the BN+ and BN- buttons.
	/// </summary>
	[Serializable]
	public class TestObjectCfg
	{
		public string name;
		public GameObject[] templates;
		public Transform root;
		public int initialNum = 10;
		public int batchNum = 10;
	}

	public TestObjectCfg[]	cfgs;
	/// <summary>
	/// Spawn volume in the local space of each group's root; see SpawnObject.
	/// </summary>
	public Bounds	area;


	public int		menuX = 20;
	public int		menuY = 20;
	public int		menuWidth = 150;
	public int		menuHeight = 35;
	public int		menuSpacing = 15;
	public int		menuWidthSecondary = 50;

	public int		targetFrameRate = 1000;

	private void Start()
	{
		Application.targetFrameRate = targetFrameRate;
		// Roots must exist before spawning, because SpawnInitialObjects parents instances to
		// cfg.root.
		InitRoots();
		SpawnInitialObjects();
	}

	private void OnGUI()
	{
		int x = menuX;
		int y = menuY;
		int offSet = menuHeight + menuSpacing;

		for (int i = 0; i < cfgs.Length; i++)
		{
			DrawMenu(x, y, cfgs[i]);
			y += offSet;
		}
	}

	private void DrawMenu(int x, int y, TestObjectCfg cfg)
	{
		Transform root = cfg.root;
		int num = cfg.batchNum;

		// The first button spawns a single object. Its label shows the group name and the current
		// child count.
		if (GUI.Button(new Rect(x, y, menuWidth, menuHeight), string.Format("Spawn BatchNum {0}=({1})", cfg.name, root.childCount)))
		{
			SpawnObjects(cfg.templates, root, 1);
		}

		x += menuWidth + menuSpacing;

		if (GUI.Button(new Rect(x, y, menuWidthSecondary, menuHeight), "BN+" + num))
		{
			SpawnObjects(cfg.templates, root, num);
		}

		x += menuWidthSecondary + menuSpacing;

		// The remove buttons are drawn only while the root has children, but their x offsets still
		// advance, so the columns stay aligned.
		if (root.childCount > 0)
		{
			if (GUI.Button(new Rect(x, y, menuWidthSecondary, menuHeight), "X1-"))
			{
				DestroyObjects(root, 1);
			}
		}

		x += menuWidthSecondary + menuSpacing;

		if (root.childCount > 0)
		{
			if (GUI.Button(new Rect(x, y, menuWidthSecondary, menuHeight), "BN-" + num))
			{
				DestroyObjects(root, num);
			}
		}

		x += menuWidthSecondary + menuSpacing;

		if (root.childCount > 0)
		{
			if (GUI.Button(new Rect(x, y, menuWidthSecondary, menuHeight), "CLR"))
			{
				ClearObjects(root);
			}
		}
	}

	private void InitRoots()
	{
		for (int i = 0; i < cfgs.Length; i++)
		{
			TestObjectCfg cfg = cfgs[i];
			// A root assigned in the Inspector is kept; only groups without one get a new child
			// object named after the group.
			if (null != cfg.root)
			{
				continue;
			}

			cfg.root = CreateRoot(cfg.name);
		}
	}

	private Transform CreateRoot(string rootName)
	{
		GameObject gameObject = new GameObject(rootName);
		gameObject.transform.parent = this.transform;
		gameObject.transform.localPosition = Vector3.zero;
		return gameObject.transform;
	}

	private void SpawnInitialObjects()
	{
		for (int i = 0; i < cfgs.Length; i++)
		{
			TestObjectCfg cfg = cfgs[i];
			SpawnObjects(cfg.templates, cfg.root, cfg.initialNum);
		}
	}

	private void SpawnObjects(GameObject[] templates, Transform parent, int count)
	{
		for (int i = 0; i < count; i++)
		{
			SpawnObject(templates, parent);
		}
	}

	private GameObject SpawnObject(GameObject[] templates, Transform parent)
	{
		// Returns null for no templates or a null entry, so a batch can add fewer objects than
		// count.
		if (null == templates || templates.Length == 0)
		{
			return null;
		}

		GameObject prefab = templates[UnityEngine.Random.Range(0, templates.Length)];
		if (null == prefab)
		{
			return null;
		}

		GameObject instance = Instantiate(prefab) as GameObject;
		instance.transform.parent = parent;

		Vector3 randomPosition = UnityEngine.Random.insideUnitSphere;
		Vector3 extents = area.extents;
		// Scaling a point in the unit sphere by the extents keeps it inside the ellipsoid that
		// fits the bounds. For example, extents (5,1,5) and a random point (0.5,-0.2,0.1) give
		// (2.5,-0.2,0.5), which is then offset by the center.
		Vector3 position = new Vector3(extents.x * randomPosition.x, extents.y * randomPosition.y, extents.z * randomPosition.z);
		position += area.center;
		// The position is set as localPosition, so it is relative to the group root rather than to
		// world space.
		instance.transform.localPosition = position;
		
		return instance;
	}

	private void DestroyObjects(Transform root, int count)
	{
		for (int i = 0; i < count; i++)
		{
			// Destroy is deferred until frame end, but each picked child is detached first, so
			// childCount drops within this loop and no child is picked twice.
			DestroyRandomChild(root);
		}
	}

	private void DestroyRandomChild(Transform root)
	{
		if (null == root || root.childCount == 0)
		{
			return;
		}

		Transform child = root.GetChild(UnityEngine.Random.Range(0, root.childCount));
		if (null == child)
		{
			return;
		}

		child.parent = null;
		Destroy(child.gameObject);
	}

	private void ClearObjects(Transform root)
	{
		OUtility.ClearChildren(root);
	}
}
