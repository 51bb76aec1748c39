/*
 * Classifies a GameObject by its layer name, checking five names in turn. Null objects and
 * unmatched layers give None.
 */
using System;
using UnityEngine;

public class Objects {
	public enum Type {
		None = 0,
		Terrain,
		Unit,
		Building,
		Helper,
		Hero,
	
		/// <summary>
		/// Count equals the number of values before it, None included.
		/// </summary>
		Count,
	}
	
	public static Objects.Type GetType( GameObject obj ){
		if( obj == null ){
			return Objects.Type.None;
		}
		
		string layerName = LayerMask.LayerToName(obj.layer);
		if( layerName == j.StringTable.Get(66000) )	return Objects.Type.Terrain;
		if( layerName == j.StringTable.Get(66015) )	return Objects.Type.Building;
		if( layerName == j.StringTable.Get(66032) )	return Objects.Type.Unit;
		if( layerName == j.StringTable.Get(66041) )	return Objects.Type.Helper;
		if( layerName == j.StringTable.Get(53487) )	return Objects.Type.Hero;
		
		return Objects.Type.None;
	}

};
