/*
 * Loads loot tables from a spreadsheet into a static dictionary keyed by table name, then answers
 * queries over them. Each row adds a weighted drop node to the table named in its "name" column; a
 * drop whose name is itself a table is expanded when queried. GetPossibleLootItems flattens a
 * table into its leaf drops, and GetLootDropRatio sums a drop's chance in parts per 10000. The
 * static Init must run before queries, and Instance creates a persistent GameObject on first use.
 */
using UnityEngine;
using System.Collections.Generic;

public class LootMgr : MonoBehaviour
{
	private static LootMgr s_instance = null;

	/// <summary>
	/// Filled only by Init. Rows that share a name, even across categories, merge into one table.
	/// </summary>
	private static Dictionary<string, ResLootInfo> s_resLootInfos = new Dictionary<string, ResLootInfo>();

	public static LootMgr Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new GameObject("LootManager").AddComponent<LootMgr>();
			}
			return s_instance;
		}
	}


	public ResLootInfo GetResLootInfo(string name)
	{
		if (name != null && s_resLootInfos.ContainsKey(name))
			return s_resLootInfos[name];
		else
			return null;
	}


	public static void Init()
	{
		Spreadsheet sheet = new Spreadsheet(@"xlsx/LootTable");
		foreach (var category in sheet.Categories)
		{
			int count = sheet.GetNumRows(category);
			for (int i = 0; i < count; ++i)
			{
				// A row with no name is filed under the empty-string key.
				string name = sheet.GetValue(category, "name", i, string.Empty);
				ResLootInfo info = null;
				if (!s_resLootInfos.TryGetValue(name, out info))
				{
					info = new ResLootInfo();
					info.name = name;
					info.drops = new List<ResEndNode>();
					s_resLootInfos.Add(name, info);
				}

				string loot_drop = sheet.GetValue(category, "loot_drop", i, string.Empty);
				// Every drop is stored as a plain node carrying the row's weight and count. Drops
				// that name a table are resolved lazily at query time.
				ResEndNode node = new ResEndNode();
				node.name = loot_drop;
				node.count = sheet.GetInt(category, "count", i, 0);
				node.weight = sheet.GetInt(category, "weight", i, 0);
				info.drops.Add(node);
			}
		}
	}

	void Awake()
	{
		GameObject.DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// Appends to the caller's list rather than clearing it. Nodes that name no table are added as
	/// leaves, and nodes that name a table are expanded through recursion.
	/// </summary>
	public void GetPossibleLootItems(string name, List<ResEndNode> items)
	{
		ResLootInfo info = GetResLootInfo(name);
		if (info == null)
			return;
		for (int i = 0; i < info.drops.Count; i++)
		{
			var node = info.drops[i];
			var itemInfo = node as ResLootInfo;
			if (itemInfo == null)
			{
				// The table is resolved by name on each lookup, so the node keeps its own
				// weight and count. A table that reaches itself recurses without end.
				itemInfo = GetResLootInfo(node.name);
				if (itemInfo == null)
				{
					items.Add(node);
					continue;
				}
			}
			GetPossibleLootItems(itemInfo.name, items);
		}
	}

	/// <summary>
	/// The total weight is summed on the first call and cached on the table while it is positive.
	/// Each direct match adds weight*10000/totalWeight with integer division: weights 3 and 1 give
	/// 1*10000/4 = 2500 for the weight-1 drop. Nested tables add their own ratio through recursion.
	/// </summary>
	int GetLootDropRatio(ResLootInfo info, string drop)
	{
		if(info.totalWeight <= 0)
		{
			for(int i = 0; i < info.drops.Count; i++)
				info.totalWeight += info.drops[i].weight;
		}
		
		// A table whose weights sum to zero or less logs an error and contributes 0.
		if(info.totalWeight <= 0)
		{
			Debug.LogError("LootTable: Input data has error");
			return 0;
		}
		
		int ratio = 0;
		for (int i = 0; i < info.drops.Count; i++)
		{
			var node = info.drops[i];
			if(node.name == drop)
			{
				ratio += node.weight * 10000 / info.totalWeight;
			}
			else
			{
				var itemInfo = node as ResLootInfo;
				if (itemInfo == null)
				{
					itemInfo = GetResLootInfo(node.name);
					if (itemInfo == null)
						continue;
					else
						node = itemInfo;
				}
				ratio += GetLootDropRatio(itemInfo, drop);
			}
		}
		return ratio;
	}

	public int GetLootDropRatio(string name, string drop)
	{
		ResLootInfo info = GetResLootInfo(name);
		if(info == null)
			return 0;
		return GetLootDropRatio(info, drop);
	}
}
