/*
 * Loads the debug menu entries from a Resources text asset and indexes them by id; Init must run
 * before GetElement or Elements, which read the static dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameUserDefineDebugMenu
{
	public static void Init()
	{
		TextAsset textAsset = Resources.Load<TextAsset>("Debug Menu/content");
		// The asset holds comma-separated entries without brackets; for example, "{a},{b}" becomes
		// "{content:[{a},{b}]}".
		ResMap map = ResMap.LoadFrom(string.Format("{{content:[{0}]}}", textAsset.text));
		GameUserDefineDebugMenu.elements = new Dictionary<string, GameUserDefineDebugElement>();
		foreach (string text in map.GetArray("content"))
		{
			GameUserDefineDebugElement gameUserDefineDebugElement = new GameUserDefineDebugElement(ResMap.LoadFrom(text));
			// A duplicate id overwrites the earlier entry.
			GameUserDefineDebugMenu.elements[gameUserDefineDebugElement.Id] = gameUserDefineDebugElement;
		}
	}

	public static GameUserDefineDebugElement GetElement(string id)
	{
		// An unknown id throws KeyNotFoundException.
		return GameUserDefineDebugMenu.elements[id];
	}

	public static ICollection<GameUserDefineDebugElement> Elements
	{
		get
		{
			return GameUserDefineDebugMenu.elements.Values;
		}
	}

	private static Dictionary<string, GameUserDefineDebugElement> elements;
}
