/*
 * Loads loading-screen tips and images from two spreadsheets into weighted pools, and picks random
 * entries from them, optionally by category, while avoiding recent picks. Each row enters its pool
 * as many times as its weight, so a uniform draw favours heavier rows. Recent picks persist in
 * PlayerPrefs through two StringRecorder instances, which hold five tips and three images. Init
 * must run before picking; IsInit reflects only the tip pool.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TipMgr
{
	public class TipInfo
	{
		public string text;
		public string category;
		public int weight;
	}
	public class ImageInfo
	{
		public string image;
		public UnityEngine.Color backgroundColor;
		public UnityEngine.Color frameColor;
		public UnityEngine.Color ghostBarColor;
		public UnityEngine.Color progressForegroundColor;
		public UnityEngine.Color progressBackgroundColor;
		public UnityEngine.Color progressThumbColor;
		public string category;
		public int weight;
	}
	
	private const string KEY = "RecentTips";
	private const int KEY_MAX_NUM = 5;
	
	/// <summary>
	/// Number of random draws made before a pick gives up and returns null.
	/// </summary>
	private const int ITEM_MAX_NUM = 10;


	/// <summary>
	/// Weighted pools in which the same info object appears once per weight point.
	/// </summary>
	private static List<TipInfo> s_tips = new List<TipInfo>();
	private static List<ImageInfo> s_images = new List<ImageInfo>();

	//--------------------
	// Recent history
	//--------------------
	private static StringRecorder s_recorder = new StringRecorder("RecentTips", 5);
	private static StringRecorder s_imageRecorder = new StringRecorder("RecentImages", 3);

	public static bool IsInit
	{
		get
		{
			return s_tips.Count > 0;
		}
	}

	public static void Init()
	{
		InitTips();
		
		InitImages();
	}

	private static void InitTips()
	{
		s_tips.Clear();
		
		Spreadsheet data = new Spreadsheet("Tips");
		foreach(string entry in data.Categories)
		{
			int maxRow = data.GetNumRows(entry);
			for(int i=0; i<maxRow; ++i)
			{
				string text = data.GetString(entry, "id", i, string.Empty);
				if(string.IsNullOrEmpty(text))
				{
					continue;
				}

				TipInfo info = new TipInfo();
				info.text = text;
				info.category = data.GetString(entry, "category", i, string.Empty);
				// Weight is clamped to 0..100. A weight 0 row never enters the pool, and a weight
				// 3 row is three times as likely as a weight 1 row.
				info.weight = Mathf.Clamp(data.GetInt(entry, "weight", i, 1), 0, 100);

				for(int j=0; j<info.weight; ++j)
				{
					s_tips.Add(info);
				}
			}
		}
	}

	private static void InitImages()
	{
		s_images.Clear();

		Spreadsheet data = new Spreadsheet("LoadingTips");
		foreach(string entry in data.Categories)
		{
			int maxRow = data.GetNumRows(entry);
			for(int i=0; i<maxRow; ++i)
			{
				string image = data.GetString(entry, "file", i, string.Empty);
				if(string.IsNullOrEmpty(image))
				{
					continue;
				}
				
				ImageInfo info = new ImageInfo();
				info.image = image;
				info.backgroundColor = OUtility.ToColor(data.GetString(entry, "background", i, "80 56 46 255"));
				info.frameColor = OUtility.ToColor(data.GetString(entry, "frame", i, "255 255 255 255"));
				
				// progress bar
				info.ghostBarColor = OUtility.ToColor(data.GetString(entry, "ghost_bar", i, "255 255 255 255"));
				info.progressForegroundColor = OUtility.ToColor(data.GetString(entry, "progress_fg", i, "255 255 255 255"));
				info.progressBackgroundColor = OUtility.ToColor(data.GetString(entry, "progress_bg", i, "255 255 255 255"));
				info.progressThumbColor = OUtility.ToColor(data.GetString(entry, "progress_thumb", i, "255 255 255 255"));
			
				info.category = data.GetString(entry, "category", i, string.Empty);
				info.weight = Mathf.Clamp(data.GetInt(entry, "weight", i, 1), 0, 100);

				for(int j=0; j<info.weight; ++j)
				{
					s_images.Add(info);
				}
			}
		}
	}
	
	/// <summary>
	/// Returns null when the category matches no tip or no acceptable tip is drawn; otherwise it
	/// appends the chosen text to the history.
	/// </summary>
	public static string GetRandomTip(string category)
	{
		IList<TipInfo> chosenArray = null;
		if(string.IsNullOrEmpty(category))
		{
			chosenArray = s_tips;
		}
		else
		{
			chosenArray = new List<TipInfo>();
			foreach(TipInfo info in s_tips)
			{
				if(info.category == category)
				{
					chosenArray.Add(info);
				}
			}
		}
		
		// Also reached when Init has not run, since the pools start empty.
		if( chosenArray.Count <= 0 )
		{
			return null;
		}
		
		// record to avoid same tip being selected in consecutive runs
		string[] recent = s_recorder.GetRecords();
		
		string[] chosenRecord = recent;
		// Counts distinct texts rather than pool entries, because weighting repeats the same tip.
		int distinctCount = chosenArray.Select(t => t.text).Distinct().Count();
		// When the pool has no more distinct entries than the history, only the last Count-1 records are
		// avoided, so at least one entry can still be chosen. With a single entry nothing is
		// avoided.
		if(distinctCount <= recent.Length)
		{
			// With five records and three distinct tips, newLen is 2, so only the last two records
			// are avoided.
			int newLen = distinctCount - 1;
			chosenRecord = new string[newLen];
			if(newLen > 0)
			{
				Array.Copy(recent, recent.Length - newLen, chosenRecord, 0, newLen);
			}
		}
		
		string result = null;
		int counter;
		// If every draw hits an avoided tip, result stays null and the history is left unchanged.
		for(counter = 0; counter < ITEM_MAX_NUM; ++counter)
		{
			TipInfo info = OUtility.GetRandom(chosenArray);
			if( info == null )
			{
				break;
			}

			if(!Array.Exists(chosenRecord, delegate(string entry) { return entry == info.text; }))
			{
				result = info.text;
				break;
			}
		}
		
		if(!string.IsNullOrEmpty(result))
		{
			List<string> newRecord = new List<string>(recent);
			newRecord.Add(result);
			
			// The recorder trims the history to its newest five entries.
			s_recorder.UpdateRecords(newRecord);
		}
		
		return result;
	}
	
	/// <summary>
	/// Works like GetRandomTip over the image pool, matching by file name, and returns the whole
	/// ImageInfo with its colours.
	/// </summary>
	public static ImageInfo GetRandomImage(string category)
	{
		IList<ImageInfo> chosenArray = null;
		if(string.IsNullOrEmpty(category))
		{
			chosenArray = s_images;
		}
		else
		{
			chosenArray = new List<ImageInfo>();
			foreach(ImageInfo info in s_images)
			{
				if(info.category == category)
				{
					chosenArray.Add(info);
				}
			}
		}
		
		if(chosenArray.Count <= 0)
		{
			return null;
		}
		
		string[] recent = s_imageRecorder.GetRecords();
		
		string[] chosenRecord = recent;
		int distinctCount = chosenArray.Select(im => im.image).Distinct().Count();
		// With a full three-entry history and two distinct images, newLen is 1, so only the last
		// shown image is avoided.
		if(distinctCount <= recent.Length)
		{
			int newLen = distinctCount - 1;
			chosenRecord = new string[newLen];
			if(newLen > 0)
			{
				Array.Copy(recent, recent.Length - newLen, chosenRecord, 0, newLen);
			}
		}
		
		ImageInfo result = null;
		int counter;
		for(counter = 0; counter < ITEM_MAX_NUM; ++counter)
		{
			ImageInfo info = OUtility.GetRandom(chosenArray);
			if(info == null)
			{
				break;
			}
			
			if(!Array.Exists(chosenRecord, delegate(string entry) { return entry == info.image; }))
			{
				result = info;
				break;
			}
		}
		
		if(result != null)
		{
			List<string> newRecord = new List<string>(recent);
			newRecord.Add(result.image);
			
			s_imageRecorder.UpdateRecords(newRecord);
		}
		
		return result;
	}
}
