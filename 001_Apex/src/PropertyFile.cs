using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Linq;

public class PropertyFile
{
	private const string lineEnd = "\r\n";

	public PropertyFile () {}
	
	public static Dictionary<string, string> Read(string file)
	{
		using (StreamReader sr = new StreamReader (file)) {
			return ReadString (sr.ReadToEnd ());
		}
	}

	public static Dictionary<string, string> ReadString(string content)
	{
		// Lines without '=' throw on pair[1], and duplicate keys make ToDictionary throw.
		return content.Split(new string[] { "\r\n", "\r", "\n" }, System.StringSplitOptions.RemoveEmptyEntries)
			.Select(line => line.Split(new char[] { '=' }, 2))
			.ToDictionary(pair => pair[0], pair => pair[1]);
	}

	public static void Save(string file, Dictionary<string, string> dict)
	{
		using (StreamWriter sw = new StreamWriter(file))
		{
			sw.Write (SaveString (dict));
			sw.Flush ();
		}
	}

	public static string SaveString(Dictionary<string, string> dict)
	{
		StringBuilder sb = new StringBuilder ();
		foreach (KeyValuePair<string, string> item in dict)
		{
			// Each entry ends with CRLF; a value holding a newline does not read back the
			// same.
			sb.AppendFormat ("{0}={1}{2}", item.Key, item.Value, lineEnd);
		}

		return sb.ToString ();
	}
}
