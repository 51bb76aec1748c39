/*
 * Static helpers and extension methods for a Unity game: editing transform hierarchies, keeping
 * and formatting game clocks, converting colours, geometry, terrain raycasts, version parsing and
 * copying components by reflection. The clock helpers share cached state. UpdateCSTimeDiff turns a
 * server epoch time into two offsets from the device clock. UpdateTime applies those offsets to
 * refresh the cached Now and ServerNow values, which stay frozen between calls.
 * SampleTerrainHeight also keeps a layer mask and the last hit height across calls, so its result
 * can depend on earlier calls.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Globalization;
using System.Reflection;

public static class OUtility
{
	public const int VERSION_PARTS = 3;
	public const int PRECISION_PERCENTAGE = 10000;
	public const float ANIMATION_PAUSED_SPEED = 0.00001f;
	public const int ONE_DAY_SECOND = 86400;
	public const int ONE_HOUR_SECOND = 3600;
	public const int HALF_HOUR_SECOND = 1800;

	public const float CELL_SIZE = 2f;
	public static Vector3 CELL_CENTER_OFFSET = new Vector3(-1f, 0f, 1f);

	public const int SECONDS_PER_HOUR = 60*60;

	// Quicker version of utilities
	private static DateTime m_now = DateTime.Now;
	/// <summary>
	/// Server wall-clock time, refreshed only by UpdateTime as device time plus m_svTimeDiff.
	/// </summary>
	private static DateTime m_serverLocalTime = DateTime.UtcNow;
	/// <summary>
	/// Offset between the server's instant and the device clock, applied to DateTime.Now by
	/// UpdateTime to give m_now.
	/// </summary>
	private static TimeSpan m_csTimeDiff = TimeSpan.Zero;
	private static TimeSpan m_svTimeDiff = TimeSpan.Zero;
	/// <summary>
	/// Unix epoch in UTC, the base for every seconds and milliseconds conversion here.
	/// </summary>
	private static DateTime ORIGIN_TIME = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	// utility to clear all children of a Transform
	public static void ClearChildren(this Transform trans)
	{
		if(trans == null)
		{
			return;
		}

		int total = trans.childCount;
		// Runs from the last child down because DestroyImmediate removes a child at once, which
		// would shift the indices of a forward loop.
		for(int i = total - 1; i >= 0; i--)
		{
			GameObject.DestroyImmediate(trans.GetChild(i).gameObject);
		}
	}

	// moves all the children of a transform from one to another thus keeping transform msg etc
	public static void MoveChildren(Transform from, Transform to)
	{
		int total = from.childCount;
		// Children are gathered into an array first because reparenting removes each one from the
		// source's child list while the loop runs.
		Transform[] temp = new Transform[total];
		for(int i = 0; i < total; i++)
		{
			temp[i] = from.GetChild(i);
		}
		for(int i = 0; i < total; i++)
		{
			temp[i].parent = to;
		}
	}

	public static DateTime GetDateTimeFromStr(string timeStr){

		DateTime serverTime = ServerNow;
		// Fields are read from the end of the string: minute, hour, day, month, and year only when
		// there are exactly five parts. For example "3/14/9/30" gives 14 March 09:30 in the
		// current server year. A string with one part gives midnight on the server date. Seconds
		// are always zero, and a part that is not a number makes int.Parse throw.
		string[] splits = timeStr.Split ('/');
		
		int year = serverTime.Year;
		int month = serverTime.Month;
		int date = serverTime.Day;
		int hour = 0;
		int minute = 0;
		if (splits.Length >= 2) {
			minute = int.Parse(splits[splits.Length - 1]);
			hour = int.Parse(splits[splits.Length - 2]);
		}
		if (splits.Length >= 3) {
			date = int.Parse(splits[splits.Length - 3]);
		}
		if (splits.Length >= 4) {
			month = int.Parse(splits[splits.Length - 4]);
		}
		if (splits.Length == 5) {
			year = int.Parse(splits[0]);
		}
		
		return new DateTime(year, month, date, hour, minute, 0, 0);
	}

	public static DateTime ServerNow
	{
		get { return m_serverLocalTime; }
	}

	public static DateTime UserNow
	{
		// Cached device-adjusted time shifted by the user's offset in seconds.
		get { return m_now.AddSeconds(s_userTimeZoneOffset); }
	}
	
	public static DateTime Now
	{
		get { return m_now; }
	}

	public static long NowMilliSec 
	{
		get { return (long)((m_now.ToUniversalTime()-ORIGIN_TIME).TotalMilliseconds); }
	}

	public static int NowSecond
	{
		// Adding 0.9 before truncating rounds up any fraction of at least 0.1 s. For example,
		// 100.2 s gives 101 and 100.05 s gives 100.
		get { return (int)((m_now.ToUniversalTime() - ORIGIN_TIME).TotalSeconds + 0.9); }
	}
	
	public static void UpdateTime()
	{		
		// Both cached clocks move only when this runs, so it has to be called repeatedly for Now,
		// UserNow and ServerNow to advance.
		m_now = DateTime.Now.Add(m_csTimeDiff);
		m_serverLocalTime = DateTime.Now.Add(m_svTimeDiff);
	}

	public static void UpdateCSTimeDiff(int second, int serverTimeZoneOffset = 0, int timeZoneOffsetClientToServer = 0)
	{
		Debug.Log("ServerTime offset: " + second + " s");
		Debug.Log("Client-ServerTime TimeZone offset: " + timeZoneOffsetClientToServer + " s");

		// The epoch seconds plus the server's zone offset give the server's wall-clock reading.
		// Its difference from the device clock becomes m_svTimeDiff. timeZoneOffsetClientToServer
		// is only logged.
		DateTime serverLocalTime = ORIGIN_TIME.AddSeconds(second + serverTimeZoneOffset);
		Debug.Log("Server LocalTime: " + serverLocalTime.ToString());
		m_svTimeDiff = serverLocalTime - DateTime.Now;
		Debug.Log("SVTimeDiff: " + m_svTimeDiff);

		DateTime localTime = ORIGIN_TIME.AddSeconds(second).ToLocalTime();
		Debug.Log("Client LocalTime: " + localTime.ToString());
		// Both sides are local time, so this difference is only the clock skew between the server
		// and the device.
		m_csTimeDiff = localTime - DateTime.Now.ToLocalTime();
		Debug.Log("CSTimeDiff: " + m_csTimeDiff);

		UpdateTime();
	}

	public static DateTime MsToLocalTime(long ms)
	{
		return ORIGIN_TIME.AddMilliseconds (ms).ToLocalTime ();
	}

	public static DateTime MsToUserLocalTime(long ms)
	{
		return MsToLocalTime(ms).AddSeconds(s_userTimeZoneOffset);
	}

	public static string GetFriendlyTimeString(float seconds, bool singleNum = false)
	{
		// Rounds to whole seconds before formatting, so 59.6 s goes on to the minute branch as 60
		// s.
		return GetFriendlyTimeString(new TimeSpan(0, 0, 0, Mathf.RoundToInt(seconds), 0), singleNum);
	}

	public static string GetFriendlyTimeString(TimeSpan time, bool singleNum = false)
	{
		float seconds = (float)time.TotalSeconds;
		if(seconds < 60f)
		{
			if(seconds < 0.1f)
			{
				// Anything under 0.1 s, negative values included, shows as zero seconds.
				return string.Format(I2.Loc.ScriptLocalization.Get("TIME_SECOND"), 0);
			}
			return string.Format(I2.Loc.ScriptLocalization.Get("TIME_SECOND"), Mathf.RoundToInt(seconds));
		}

		if(time.TotalMinutes < 60)
		{
			int s = time.Seconds;
			// For example, 90 s gives minutes 1 and seconds 30. With singleNum this rounds to 2
			// minutes, otherwise it shows 1 minute 30 seconds. The hour and day branches below
			// round the same way, at 30 minutes and at 12 hours.
			if(s == 0 || singleNum)
			{
				return string.Format(I2.Loc.ScriptLocalization.Get("TIME_MINUTE"), time.Minutes + (s>=30 ? 1:0));
			}
			return string.Format(I2.Loc.ScriptLocalization.Get("TIME_MINUTE_SECOND"), time.Minutes, s);
		}

		if(time.TotalHours < 24)
		{
			int m = time.Minutes;
			if(m == 0 || singleNum)
			{
				return string.Format(I2.Loc.ScriptLocalization.Get("TIME_HOUR"), time.Hours + (m>=30 ? 1:0));
			}
			return string.Format(I2.Loc.ScriptLocalization.Get("TIME_HOUR_MINUTE"), time.Hours, m);
		}

		int h = time.Hours;
		if(h == 0 || singleNum)
		{
			return string.Format(I2.Loc.ScriptLocalization.Get("TIME_DAY"), time.Days + (h>=12 ? 1:0));
		}
		return string.Format(I2.Loc.ScriptLocalization.Get("TIME_DAY_HOUR"), time.Days, h);
	}

	public static string DayTimeToString(double timeOfDay)
	{
		string format = string.Empty;
		// 3725 s gives hour 1, minute 2, second 5, so "01:02:05". Under an hour the hour field is
		// left out of the format, so 125 s gives "02:05".
		int hour = ((int)timeOfDay) / ONE_HOUR_SECOND;
		if(hour > 0)
		{
			format += "{0:d2}:";
		}
		int minute = (((int)timeOfDay) % ONE_HOUR_SECOND) / 60;
		format += "{1:d2}:";
		int second = ((int)timeOfDay) % 60;
		
		return string.Format(format+"{2:d2}", hour, minute, second);
	}

	public static string DateTimeToString(DateTime dt)
	{
		DateTime now = DateTime.Now;
		int dtDays = dt.DayOfYear;
		int nowDays = now.DayOfYear;

		string timeStr = DayTimeToString(dt.TimeOfDay.TotalSeconds);

		// Today, tomorrow and yesterday are found by DayOfYear within one calendar year, so dates
		// across a year boundary fall through to the short date form. The comparison uses the
		// device clock, not the cached Now.
		if(dt.Year == now.Year)
		{
			if(dtDays == nowDays)
			{
				return string.Format(I2.Loc.ScriptLocalization.Get("DATETIME_TODAY"), timeStr);
			}
			else if(dtDays == nowDays+1)
			{
				return string.Format(I2.Loc.ScriptLocalization.Get("DATETIME_TOMORROW"), timeStr);				
			}
			else if(dtDays == nowDays-1)
			{
				return string.Format(I2.Loc.ScriptLocalization.Get("DATETIME_YESTERDAY"), timeStr);
			}
			return string.Format(dt.ToShortDateString() + " " + timeStr);
		}
		else
		{
			return string.Format(dt.ToShortDateString() + " " + timeStr);
		}
	}

	public static string ColorToString(Color color)
	{
		// Gives six hex digits, RGB only, and drops alpha. For example, (1, 0.2, 0) gives
		// "FF3300".
		return ColorToString(color.r) + ColorToString(color.g) + ColorToString(color.b); 
	}
	
	public static string ColorToString(float channel)
	{
		return Mathf.RoundToInt(channel * 255).ToString("X2");
	}
	
	public static Color ToColor(uint colorVal)
	{
		// r,g,b,a channel order. low bit(a) to high bit(r)
		byte a = (byte)((colorVal&0xFF000000) >> 24);
		// The highest byte becomes red and the lowest becomes alpha. For example, 0xFF8000FF gives
		// r 255, g 128, b 0, a 255.
		byte b = (byte)((colorVal&0xFF0000) >> 16);
		byte c = (byte)((colorVal&0xFF00) >> 8);
		byte d = (byte)(colorVal&0xFF);
		
		return (Color)new Color32(a, b, c, d);
	}
	
	public static Color ToColor(this String colorStr)
	{
		// format #FEFEFEFF, alpha is optional
		if(colorStr[0] == '#')
		{
			// Needs a non-empty string, because the first character is read before any check.
			colorStr = colorStr.Substring(1, colorStr.Length-1);
		}
		uint colorVal = 0;
		// pharse as byte
		colorVal = UInt32.Parse(colorStr, NumberStyles.HexNumber);
		
		// no alpha channel, full
		if(colorStr.Length == 6)
		{
			// Six digits carry no alpha, so the value moves up one byte and 0xFF fills alpha. For
			// example, "FF8000" becomes 0xFF8000FF.
			colorVal <<= 8;
			colorVal |= 0xff;
		}
		
		return ToColor(colorVal);
	}

	public static int s_userTimeZoneOffset = 0; //In seconds

    public static int GetEntityId(string unitId)
    {
        int separatorIndex = unitId.IndexOf(",");
        // Parses the text after the first comma, so "12,345" gives 345. With no comma IndexOf
        // returns -1 and the whole string is parsed.
        return int.Parse(unitId.Substring(separatorIndex + 1));
    }

	public static Transform FindChild(Transform trans, string name)
	{
		// The result includes trans itself and, by Unity's default, only active children. The
		// first name match in that order is returned.
		Transform[] trans1 = trans.GetComponentsInChildren<Transform>();
		for (int i = 0; i < trans1.Length; ++i) {
			Transform currTrans = trans1[i];
			if(currTrans.name == name)
				return currTrans;
		}
		return null;
	}

	public static void Shuffle<T> (this IList<T> list)  
	{  
		int n = list.Count;  
		while (n > 1)
		{
			n--;
			// Fisher–Yates shuffle. Range with int bounds excludes its maximum, so k falls in 0..n
			// and an element may stay in place.
			int k = UnityEngine.Random.Range(0, n+1);
			T value = list[k];  
			list[k] = list[n];  
			list[n] = value;  
		}  
	}

	private static readonly Vector3 TERRAIN_SAMPLE_HEIGHT_OFFSET = new Vector3(0, 10, 0);
	private const float TERRAIN_SAMPLE_HEIGHT_DISTANCE = 100f;
	private const float TERRAIN_HEIGHT_INVALID = -100f;
	private static int TERRAIN_LAYER = -1;
	private static bool s_terrainLayerUseGrid = false;
	private static float s_cachedTerrainHeight = TERRAIN_HEIGHT_INVALID;

	public static float SampleTerrainHeight(Vector3 position, bool useCache = true, bool useGrid = true)
	{
		// Once any hit has been cached, every later call with useCache returns that height
		// whatever the position.
		if(useCache && s_cachedTerrainHeight != TERRAIN_HEIGHT_INVALID)
		{
			return s_cachedTerrainHeight;
		}

		// cache terrain layer bit value for later use
		if(TERRAIN_LAYER == -1 || s_terrainLayerUseGrid != useGrid)
		{
			s_terrainLayerUseGrid = useGrid;
			if (useGrid)
			{
				// The mask is rebuilt only on the first call or when useGrid changes from the
				// previous call.
				TERRAIN_LAYER = 1 << LayerMask.NameToLayer("Path Grid");
			}
			else
			{
				TERRAIN_LAYER = 1 << LayerMask.NameToLayer("EnvTerrain");
			}
		}

		// The ray starts 10 units above the position and reaches 100 units, so it finds surfaces
		// from 10 above to 90 below. A miss returns 0 and leaves the cache as it was.
		Ray ray = new Ray(position + TERRAIN_SAMPLE_HEIGHT_OFFSET, Vector3.down);

		RaycastHit hit;
		if(Physics.Raycast(ray, out hit, TERRAIN_SAMPLE_HEIGHT_DISTANCE, TERRAIN_LAYER))
		{
			s_cachedTerrainHeight = hit.point.y;
			return s_cachedTerrainHeight;
		}

		return 0;
	}

	public static string UnescapeCSVString(string csvString)
	{

		if(string.IsNullOrEmpty(csvString))
		{
			return csvString;
		}

		return csvString.Replace('|', ',');

	}

	public static bool IsForwardOf(Vector3 origin, Vector3 direction, Vector3 point)
	{
		Vector3 originToPoint = point - origin;
		float dot = Vector3.Dot(direction, originToPoint);

		// A dot product of zero counts as forward, so points level with the origin across the
		// direction pass.
		return dot >= 0;
	}

	public static float DistanceToLine(Vector3 origin, Vector3 direction, Vector3 point)
	{
		// The cross product's magnitude equals the distance only for a unit-length direction.
		// Otherwise it is scaled by the direction's length.
		return Vector3.Cross(direction, point - origin).magnitude;
	}

	public static Vector3 ClosestPointOnRay(Ray ray, Vector3 point)
	{
		// The projection is not clamped, so points behind the origin give positions behind it on
		// the line.
		return ray.origin + ray.direction * Vector3.Dot(ray.direction, (point-ray.origin));
	}

	public static Vector3 ClosestPointOnLine(Vector3 lineStart, Vector3 lineEnd, Vector3 point)
	{
		Vector3 start2Point = point - lineStart;
		Vector3 start2End = lineEnd - lineStart;
		float lineLength = start2End.sqrMagnitude;

		float dot = Vector3.Dot(start2Point, start2End);

		// t is the projection's fraction of the segment, clamped to the endpoints. For example,
		// from (0,0,0) to (10,0,0) with point (4,3,0), t is 0.4 and the result is (4,0,0).
		float t = dot/lineLength;

		if(t < 0)
		{
			return lineStart;
		}
		else if(t > 1)
		{
			return lineEnd;
		}
		return lineStart + start2End * t;
	}

	// given prefab name, output its assetbundle name
	public static string GetCharacterAssetBundleName(string prefabName)
	{
		if(string.IsNullOrEmpty(prefabName))
		{
			return null;
		}

		bool match = false;
		foreach(string prefixStr in CommonDef.CHARACTER_PREFAB_PREFIXES)
		{
			if(prefabName.StartsWith(prefixStr))
			{
				match = true;
				break;
			}
		}
		if(!match)
		{
			return null;
		}
		// Four characters are dropped whichever prefix matched. The rest is cut at the first
		// underscore and lowercased, so "Knight_Red" after those four characters gives
		// "char_knight".
		string workingstr = prefabName.Substring(4);
		int separatorIdx = workingstr.IndexOf('_');
		string charidStr = separatorIdx == -1 ? workingstr : workingstr.Remove(separatorIdx);
		return "char_" + charidStr.ToLower();
	}

	// given a int32 string, logically and with 0xffffffff, and upcast the int32 value to int64
	public static Int64 ToUnsignedLong(String x)
	{
		// For example, "-1" gives 4294967295.
		return Int64.Parse(x) & (0xffffffff);
	}

	public static Renderer[] FindRenderersWithTagOrSMR(GameObject obj, String tag)
	{
		Renderer[] renderers = obj.GetComponentsInChildren<Renderer>();
		if (renderers.Length == 0) return renderers;
		
		List<Renderer> ret = new List<Renderer>();
		foreach (var renderer in renderers)
		{
			// The type check is exact, so subclasses of SkinnedMeshRenderer are kept only through
			// the tag.
			if (renderer.tag == tag || renderer.GetType() == typeof(SkinnedMeshRenderer))
				ret.Add(renderer);
		}
		
		return ret.ToArray();
	}

	public static T GetCopyOf<T>(this Component comp, T other) where T : Component
	{
		Type type = comp.GetType();
		if (type != other.GetType()) return null; // type mis-match
		// DeclaredOnly means members inherited from base classes are not copied.
		BindingFlags bindingFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Default | BindingFlags.DeclaredOnly;
		PropertyInfo[] pinfos = type.GetProperties(bindingFlags);
		foreach (var pinfo in pinfos) {
			if (pinfo.CanWrite) {
				try {
					// Setters that throw are skipped silently, so the copy can be partial.
					pinfo.SetValue(comp, pinfo.GetValue(other, null), null);
				}
				catch { }
			}
		}
		FieldInfo[] finfos = type.GetFields(bindingFlags);
		foreach (var finfo in finfos) {
			// Non-public fields are copied only when marked SerializeField.
			if (!finfo.IsPublic) {
				object[] attrs = finfo.GetCustomAttributes(typeof(UnityEngine.SerializeField), false);
				if (attrs == null || attrs.Length == 0)
					continue;
			}
			finfo.SetValue(comp, finfo.GetValue(other));
		}
		return comp as T;
	}

	public static float Remap(this float value, float from1, float to1, float from2, float to2)
	{
		// Linear map with no clamping. For example, 5 from 0..10 into 100..200 gives 150.
		return (value - from1) / (to1 - from1) * (to2 - from2) + from2;
	}

	public static T GetRandom<T>(IList<T> items)
	{
		int itemsCount = items.Count;
		if(itemsCount == 0)
			return default(T);
		
		return items[UnityEngine.Random.Range(0, itemsCount)];
	}

	// negative 1 for version1 < version2
	// 0 for version1 == version2
	// positive 1 for version1 > version2
	public static int CompareVersion(string version1, string version2)
	{
		int[] numbers1 = ParseVersion(version1);
		if (numbers1 == null)
			throw new Exception("Invalid version1 format! \"" + version1 + "\"");

		int[] numbers2 = ParseVersion(version2);
		if (numbers2 == null)
			throw new Exception("Invalid version2 format! \"" + version2 + "\"");

		// Parts compare as numbers, so "1.10" is greater than "1.9".
		for (int i = 0; i < VERSION_PARTS; i++)
		{
			if (numbers1[i] == numbers2[i]) continue;

			if (numbers1[i] > numbers2[i])
				return 1;

			return -1;
		}

		return 0;
	}

	public static int[] ParseVersion(string version)
	{
		if (version == null || String.IsNullOrEmpty(version))
			return null;

		var versionParts = version.Split(new [] {'.', '_', '-'});
		if (versionParts == null)
			return null;

		int[] ret = new int[VERSION_PARTS];
		for (int i = 0; i < VERSION_PARTS; i ++)
		{
			int versionPart = 0;
			bool isEmpty = i >= versionParts.Length || String.IsNullOrEmpty(versionParts[i]);
			if (!isEmpty && !Int32.TryParse(versionParts[i], out versionPart))
				return null;

			ret[i] = versionPart;
		}

		return ret;
	}

	public static string GetStringFromDict(Dictionary<string, object> dict, string key)
	{
		object val;
		// Null when the key is missing, its value is null, or its value is not exactly a string.
		if (!dict.TryGetValue(key, out val) || val == null || val.GetType() != typeof(string))
			return null;

		return val as string;
	}
}
