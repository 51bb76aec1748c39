/*
 * Builds buff icons above a hero from a prefab and orders them. CreateBuffHUD instantiates one
 * icon per buff under a root and attaches the buff data. FilterAndSortHUD hides children without
 * buff data, sorts the rest with UICombatBuffHUDItemSorter and rewrites the child order to match.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;



/// <summary>
///增加hero头顶的buff，
/// </summary>
public class UICombatBuffHUD : MonoBehaviour
{
	private static GameObject s_heroHudBuffPrefab;
	public UICombatBuffInfo buffInfo;

	/// <summary>
	/// 时间在buff倒计时前比较大小，类似括号里其实是对比y.time等于buffInfo.time的情况
	/// </summary>
	private static IComparer<UICombatBuffHUD> m_sortComparer = new UICombatBuffHUDItemSorter(true);

	
	/// <summary>
	/// Returns null for a null buff or a failed instantiation; otherwise the new icon shows
	/// buff.icon.
	/// </summary>
	public static UICombatBuffHUD CreateBuffHUD(UICombatBuffInfo buff, GameObject root)
	{
		if (buff == null)
		{
			return null;
		}
		if (s_heroHudBuffPrefab == null)
		{
			// Loaded once and cached in a static field shared by every buff icon.
			s_heroHudBuffPrefab = Resources.Load("Game/hud_buff_item", typeof(GameObject)) as GameObject;
		}
		GameObject buffHudObject = NGUITools.AddChild(root, s_heroHudBuffPrefab);
		if (buffHudObject == null)
		{
			return null;
		}
		// Named by buff id, so icons for buffs that share an id get the same name.
		buffHudObject.name = "buff_item_" + buff.id;
		UICombatBuffHUD panel = buffHudObject.AddComponent<UICombatBuffHUD>();
		if (panel == null)
		{
			UnityEngine.Object.Destroy(buffHudObject);
			return null;
		}
		UIUtility.SetImage(buffHudObject.transform, buff.icon);
		panel.buffInfo = buff;
		return panel;
	}

	public static void FilterAndSortHUD(Transform itemRoot)
	{
		List<UICombatBuffHUD> showList = new List<UICombatBuffHUD>();
		for (int i = 0; i < itemRoot.childCount; i++)
		{
			Transform item = itemRoot.GetChild(i);
			UICombatBuffHUD hud = item.GetComponent<UICombatBuffHUD>();
			if (hud == null)
			{
				NGUITools.SetActive(item.gameObject, false);
			}
			else
			{
				NGUITools.SetActive(item.gameObject, true);
				showList.Add(hud);
			}
		}
		if (m_sortComparer != null)
		{
			showList.Sort(m_sortComparer);
			foreach (UICombatBuffHUD item in showList)
			{
				// Detaching and reattaching moves each item to the last child slot. After the loop
				// the child order follows the sorted list, placed after any hidden non-buff
				// children.
				item.transform.parent = null;
				item.transform.parent = itemRoot;
			}
		}
	}
}


/// <summary>
/// 进一步的严格低级的索引方式(类型后时间)，
/// </summary>
public class UICombatBuffHUDItemSorter : IComparer<UICombatBuffHUD>
{

	protected bool m_timePass = true;

	public UICombatBuffHUDItemSorter(bool timepass)
	{
		m_timePass = timepass;
	}
	public virtual int Compare(UICombatBuffHUD x, UICombatBuffHUD y)
	{
		// Buffs always sort before debuffs, whatever their times.
		bool xMtDebuff = x.buffInfo.isDebuff;
		bool yMtDebuff = y.buffInfo.isDebuff;
		// Within the same kind, the shared comparer, built with true, orders by ascending time, so
		// 2 comes before 5.
		int ret = 0;
		if (xMtDebuff)
		{
			if (yMtDebuff == false)
			{
				return 1;
			}
		}
		else if(yMtDebuff)
		{
			return -1;
		}

		//时间时间以为着，右上角正在倒计时的buff，，先消失的buff在最右侧，，后消失的在右侧，
		if (m_timePass)
		{
			// Times are compared directly, so swapping the two items always reverses the result,
			// which keeps List.Sort consistent.
			ret = x.buffInfo.time.CompareTo(y.buffInfo.time);
		}
		else
		{
			// With time passing off, longer times come first, so 5 comes before 2.
			ret = y.buffInfo.time.CompareTo(x.buffInfo.time);
		}
		return ret;
		
	}
}
