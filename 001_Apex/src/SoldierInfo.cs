/*
 * Loads soldier rows from a spreadsheet into a lazily created singleton. Each row becomes a
 * SoldierInfo holding type, name tag, prefab, icon and food cost. Lookups by id string or UnitType
 * return the first matching entry, or a new default entry after logging a message.
 */
using UnityEngine;
using System.Collections.Generic;
using net.velmevel.proto;

public class SoldierInfo {

	public int m_foodCost = 0;
	private readonly string m_fileName = j.StringTable.Get(52584);
	private readonly string m_sheetTag = j.StringTable.Get(52584);
	private string m_soldierType = string.Empty;
	public string m_soldierNameTag = string.Empty;
	public string m_troopPrefab = string.Empty;
	public string m_iconName = string.Empty;

	private List<SoldierInfo>			m_soldierInfoList = new List<SoldierInfo>();
    
    private static SoldierInfo			s_instance = null;
	/// <summary>
	/// Setup runs once, on the first access of Instance.
	/// </summary>
	public static SoldierInfo Instance
	{
		get{
			if( s_instance == null )
			{
				s_instance = new SoldierInfo();
				s_instance.Setup();
			}
			return s_instance;
		}
	}
	
	private void Setup()
	{
		// The file name and sheet tag come from the same string-table entry.
		Spreadsheet soldierInfoTsv = new Spreadsheet(m_fileName);
		int rowCount = soldierInfoTsv.GetNumRows(m_sheetTag);
		for( int ii=0;ii<rowCount;++ii )
		{			
			// Rows are stored as SoldierInfo objects themselves; only the singleton's list is
			// filled.
			SoldierInfo entry = new SoldierInfo();
            
			entry.m_soldierType		= soldierInfoTsv.GetValue( m_sheetTag, j.StringTable.Get(52267), ii, string.Empty );
			entry.m_soldierNameTag		= soldierInfoTsv.GetValue( m_sheetTag, j.StringTable.Get(52288), ii, string.Empty );
			entry.m_troopPrefab		= soldierInfoTsv.GetValue( m_sheetTag, j.StringTable.Get(52305), ii, string.Empty );
			entry.m_iconName		= soldierInfoTsv.GetValue( m_sheetTag, j.StringTable.Get(52334), ii, string.Empty );
			entry.m_foodCost		= soldierInfoTsv.GetInt( m_sheetTag, j.StringTable.Get(10201), ii, 0 );

			m_soldierInfoList.Add( entry );
		}
	}

	public SoldierInfo GetSoldierInfo(string inId)
	{
		SoldierInfo soldierInfo;

		IdMatcher idMatcher = new IdMatcher();
		idMatcher.id = inId;
		// Find returns the first entry whose type equals the id, so for duplicate types the
		// earliest row wins.
		soldierInfo = m_soldierInfoList.Find(idMatcher.Matches);

		// Never returns null: a missing id logs and yields a blank entry with empty strings and
		// food cost 0.
		if( soldierInfo == null )
		{
			Debug.Log(j.StringTable.Get(52353) + idMatcher.id);
			soldierInfo = new SoldierInfo();
		}
		
		return soldierInfo;
	}

	public SoldierInfo GetSoldierInfo(UnitType inType)
	{
		// Only three unit types map to ids; any other logs and returns a blank entry.
		if( inType == UnitType.INFANTRY )
		{
			return GetSoldierInfo(j.StringTable.Get(52444));
		}

		if( inType == UnitType.ARCHER )
		{
			return GetSoldierInfo(j.StringTable.Get(52457));
		}
		
		if( inType == UnitType.CAVALRY )
		{
			return GetSoldierInfo(j.StringTable.Get(52474));
		}

		Debug.Log(j.StringTable.Get(52489) + inType);
		return new SoldierInfo();

	}

	private sealed class IdMatcher
	{
		internal string id;
		internal bool Matches(SoldierInfo info) {
			return info.m_soldierType == this.id;
		}
	}
}
