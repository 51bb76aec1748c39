using UnityEngine;
using System;
using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// Realm gather info.
/// Used internally by the RealmGather Class as a struct for data sheet look-ups.
/// </summary>
public class RealmGatherInfo
{
	#region Properties

	/// <summary>
	/// Gets/sets the identifier.
	/// </summary>
	/// <value>The identifier.</value>
	public string ID { get; private set; }

	/// <summary>
	/// Gets/sets the name of the scene.
	/// </summary>
	/// <value>The name of the scene.</value>
	public string Scene { get; private set; }

	/// <summary>
	/// Gets/sets the encounter identifier.
	/// </summary>
	/// <value>The encounter identifier.</value>
	public string EncounterId { get; private set; }

	/// <summary>
	/// Gets/sets the initial (first drop) duration of 'gather'.
	/// Needs to allow player time place character, etc.
	/// </summary>
	/// <value>The duration of initial gather drop</value>
	public int InitialDuration { get; private set; }

	/// <summary>
	/// Gets/sets the duration of 'gather'
	/// Time length until next 'move'
	/// </summary>
	/// <value>The duration.</value>
	public int Duration { get; private set; }

	/// <summary>
	/// Gets/sets the Hit Fx for the gather.
	/// </summary>
	/// <value>The hit Fx.</value>
	public string HitFx { get; private set; }

	/// <summary>
	/// Gets/sets the Hit Sound for the gather.
	/// </summary>
	/// <value>The Hit sound.</value>
	public string HitSound { get; private set; }

	/// <summary>
	/// Gets/sets the drop Fx for the gather.
	/// </summary>
	/// <value>The drop Fx.</value>
	public string DropFx { get; private set; }

	/// <summary>
	/// Gets/sets the drop Sound for the gather.
	/// </summary>
	/// <value>The drop Sound.</value>
	public string DropSound { get; private set; }

	/// <summary>
	/// Locations of the individual targets to make tracking or flying behavior possible
	/// </summary>
	public List<LocationInfo> Locations { get; private set; }

	/// <summary>
	/// Gets the final row value. 
	/// </summary>
	/// <value>The end row.</value>
	public int EndRow { get; private set; }

	/// <summary>
	/// Gets the final column value.
	/// </summary>
	/// <value>The end col.</value>
	public int EndCol { get; private set; }

	#endregion

	#region Custom Methods

	/// <summary>
	/// Initializes an instance of a <c>RealmGatherInfo</c> from the specified
	/// spreadsheet at the row provided from the tab provided
	/// </summary>
	/// <param name="ss">Spreadsheet to retrieve values from.</param>
	/// <param name="tabName">Name of tab to retrieve values off.</param>
	/// <param name="row">Row to pull values from.</param>
	public void LoadFrom(Spreadsheet ss, string tabName, int row)
	{
		ID = ss.GetValue(tabName, GameStrings.Community.RealmName, row, string.Empty);
		Scene = ss.GetValue(tabName, GameStrings.Community.ExcelSceneName, row, string.Empty);
		EncounterId = ss.GetValue(tabName, GameStrings.Community.EncouterId, row, string.Empty);
		InitialDuration = ss.GetInt(tabName, GameStrings.Community.ExcelInitialDuration, row, 0);
		Duration = ss.GetInt(tabName, GameStrings.Community.ExcelDuration, row, 0);
		HitFx = ss.GetValue(tabName, GameStrings.Community.ExcelHitFxAsset, row, string.Empty);
		HitSound = ss.GetValue(tabName, GameStrings.Community.ExcelHitSoundAsset, row, string.Empty);
		DropFx = ss.GetValue(tabName, GameStrings.Community.ExcelDeathFxAsset, row, string.Empty);
		DropSound = ss.GetValue(tabName, GameStrings.Community.ExcelDropSoundAsset, row, string.Empty);

		// setup locations
		Locations = new List<LocationInfo>();
		SetRowCol(ss, tabName, row, 1);
		SetRowCol(ss, tabName, row, 2);

		// setup final row/col info
		EndRow = ss.GetInt(tabName, GameStrings.Community.ExcelRow4, row, 0);
		EndCol = ss.GetInt(tabName, GameStrings.Community.ExcelColumn4, row, 0);
	}

	/// <summary>
	/// Helper method to set row/col info from the spreadsheet.
	/// </summary>
	/// <param name="ss">Spreadsheet to retrieve values from.</param>
	/// <param name="tabName">Name of tab to retrieve values off.</param>
	/// <param name="row">Row to pull values from.</param>
	/// <param name="setIndex">Index appended to the column names.</param>
	private void SetRowCol(Spreadsheet ss, string tabName, int row, int setIndex)
	{
		int targetRow = ss.GetInt(tabName, GameStrings.Community.ExcelRowPart + setIndex, row, 0);
		int targetCol = ss.GetInt(tabName, GameStrings.Community.ExcelColumnPart + setIndex, row, 0);
		LocationInfo point = new LocationInfo (targetRow, targetCol);
		Locations.Add (point);
	}

	/// <summary>
	/// Location info(rows and columns only).
	/// </summary>
	public class LocationInfo
	{
		/// <summary>
		/// The row for this location
		/// </summary>
		/// <value>The row.</value>
		public int Row { get; private set; }

		/// <summary>
		/// The column for this location
		/// </summary>
		/// <value>The col.</value>
		public int Col { get; private set; }

		/// <summary>
		/// Default constructor.
		/// </summary>
		public LocationInfo(int row, int col)
		{
			Row = row;
			Col = col;
		}
	}
	#endregion
}
