/*
 * Holds one row of the Teleport spreadsheet tab that describes a teleport realm: its ID, scene,
 * encounter, duration, delay and chance values, drop effect and sound, and grid locations.
 * LoadFrom fills every field from that row, and the setters are private, so the values can't be
 * set from outside the class.
 */
using UnityEngine;
using System.Collections.Generic;

public class RealmTeleportInfo
{
	//-----------------
	// Member Variables
	//-----------------



	//
	// X-refed with Tab 'Teleport' in the xls
	// 
	string m_ID;
	string m_sceneName;
	string m_encounterId;
	List<LocationInfo> m_locations;
	int m_durationMin;
	int m_durationMax;
	int m_ActiveDelay;
	int m_ActiveChance;
	string m_dropFx;
	string m_dropSound;



	//
	// Class that represents a point in the realm
	//
	public class LocationInfo
	{
		//-----------------
		// Member Variables
		//-----------------
		int m_row;
		int m_col;

		public LocationInfo(int row, int col)
		{
			Row = row;
			Col = col;
		}

		public int Row { get { return m_row; } private set { m_row = value; } }
		public int Col { get { return m_col; } private set { m_col = value; } }
	}

	
	
	//
	// Define the Gets
	// 
	public string ID { get { return m_ID; } private set { m_ID = value; } }
	public string Scene { get { return m_sceneName; } private set { m_sceneName = value; } }
	public string EncounterId { get { return m_encounterId; } private set { m_encounterId = value; } }
	public List<LocationInfo> Locations { get {return m_locations; } private set { m_locations = value; } }
	public int DurationMin { get { return m_durationMin; } private set { m_durationMin = value; } }
	public int DurationMax { get { return m_durationMax; } private set { m_durationMax = value; } }
	/// <summary>
	/// RealmTeleport uses this as the ability countdown and clamps it to at least 0.1.
	/// </summary>
	public int ActiveDelay { get { return m_ActiveDelay; } private set { m_ActiveDelay = value; } }
	/// <summary>
	/// RealmTeleport compares this against a roll from 0 to 99.
	/// </summary>
	public int ActiveChance { get { return m_ActiveChance; } private set { m_ActiveChance = value; } }
	public string DropFx { get { return m_dropFx; } private set { m_dropFx = value; } }
	public string DropSound { get { return m_dropSound; } private set { m_dropSound = value; } }
	
	
	/// <summary>
	/// String cells are read with string.Empty and number cells with 0 as the fallback value.
	/// </summary>
	public void LoadFrom(Spreadsheet ss, string tabName, int row)
	{
		ID = ss.GetValue(tabName, "ID", row, string.Empty);
		Scene = ss.GetValue(tabName, "Scene", row, string.Empty);
		EncounterId = ss.GetValue(tabName, "Encounter", row, string.Empty);
		DurationMin = ss.GetInt(tabName, "Duration_Min", row, 0);
		DurationMax = ss.GetInt(tabName, "Duration_Max", row, 0);
		ActiveDelay = ss.GetInt(tabName, "Active_Delay", row, 0);
		ActiveChance = ss.GetInt(tabName, "Active_Chance", row, 0);
		DropFx = ss.GetValue(tabName, "DropFX", row, string.Empty);
		DropSound = ss.GetValue(tabName, "DropSound", row, string.Empty);

		// Locations is rebuilt on each load, so loading again does not add to old entries, and two
		// cells are read, from the Loc1 and Loc2 columns.
		Locations = new List<LocationInfo>();
		AddLocation(ss, tabName, row, 1);
		AddLocation(ss, tabName, row, 2);
	}

	void AddLocation(Spreadsheet ss, string tabName, int row, int index)
	{
		// Column names are built from the index, so index 2 reads Loc2Row and Loc2Col.
		int srcRow = ss.GetInt(tabName, "Loc" + index + "Row", row, 0);
		int srcCol = ss.GetInt(tabName, "Loc" + index + "Col", row, 0);

		LocationInfo loc = new LocationInfo(srcRow, srcCol);
		Locations.Add(loc);
	}

}
