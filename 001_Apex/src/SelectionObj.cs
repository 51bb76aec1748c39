/*
 * Immutable record of a selected GameObject, its Objects.Type value and its grid cell, built only
 * through Create; a coordinate of -1 means no cell was given.
 */
using System;
using UnityEngine;

public class SelectionObj
{
	private Objects.Type type;
	private GameObject obj;
	private int gridX = -1, gridY = -1;

	private SelectionObj(Objects.Type _type, GameObject _obj, int x, int y)
	{
		type = _type;
		obj = _obj;
		gridX = x;
		gridY = y;
	}

	public Objects.Type Type
	{
		get{return type;}
	}

	public GameObject Obj
	{
		get{return obj;}
	}

	public int GridX
	{
		get{return gridX;}
	}

	public int GridY
	{
		get{return gridY;}
	}

	public static SelectionObj Create(Objects.Type t, GameObject _obj, int x = -1, int y = -1)
	{
		return new SelectionObj(t, _obj, x, y);
	}
}
