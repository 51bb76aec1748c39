/*
 * Keeps a bounded list of strings in PlayerPrefs, stored as one comma-joined value under the given
 * key.
 */
using System;
using System.Text;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StringRecorder
{
	private string key;
	private int max;
	
	public StringRecorder(string prefKey, int recordMax)
	{
		key = prefKey;
		max = recordMax;
	}
	
	public string[] GetRecords()
	{
		string content = PlayerPrefs.GetString(key, string.Empty);
		
		// With nothing stored, the split gives one empty record, never an empty array.
		return content.Split(new char[]{','});
	}
	
	public void UpdateRecords(IList<string> records)
	{
		// Drops entries from the front so the newest max entries stay; this changes the caller's
		// list.
		while(records.Count > max)
		{
			records.RemoveAt(0);
		}
		
		StringBuilder sb = new StringBuilder();
		
		for(int i=0; i<records.Count; ++i)
		{
			if(sb.Length > 0)
			{
				sb.Append(',');
			}
			
			sb.Append(records[i]);
		}
		
		PlayerPrefs.SetString(key, sb.ToString());
	}
}
