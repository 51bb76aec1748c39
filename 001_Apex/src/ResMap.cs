/*
 * Builds a tree of named values that prints as an indented content = { ... } block, and parses a
 * {key:value,key:['item','item']} text, as the debug menu builds it, into flat entries (each item
 * may be such a text again). A nested ResMap or array gets its indent when stored, four
 * spaces deeper than its holder, so ToString nests without passing depth around. LoadFrom keeps
 * every value as raw text. Typed getters parse that text on demand, and GetMap and GetArray
 * reparse it on each call.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

public class AbstractResMap
{
    /// <summary>
    /// Number of spaces before each printed entry; a new map starts at 2.
    /// </summary>
    public int depth = 2;
}

/// <summary>
/// 子对象
/// </summary>
public class ResMap : AbstractResMap
{
    private const int DEPTH_UNIT = 4;
    private Dictionary<string, object> map = new Dictionary<string, object>();

    private ResMap() { }

    private static readonly Regex contentRegex = new Regex(@"{\s*(.+)\s*}", RegexOptions.Singleline);
    private static readonly Regex kvRegex = new Regex(@"\s*([^,\[]+(\[.*?\])?),?", RegexOptions.Singleline);
    private static readonly Regex itemRegex = new Regex(@"'(.*?)',?");

    public void SetContent(string subName, object obj)
    {
        // Depth is fixed when the value is stored, so a child should be added before its own
        // children. For example, root 2 gives child 6 and grandchild 10; a grandchild added to the
        // child before the child is stored keeps depth 6.
        if (obj is AbstractResMap)
        {
            (obj as AbstractResMap).depth = depth + DEPTH_UNIT;
        }
        map[subName] = obj;
    }

    public void ArrayAddElement(string subName, object obj)
    {
        // A missing key, or a key holding a non-array value, is replaced by an empty array, and
        // any old value is lost.
        if (!map.ContainsKey(subName) || (map[subName] as ResArray) == null)
        {
            SetContent(subName, new ResArray());
        }
        ResArray array = map[subName] as ResArray;
        // Elements indent from the array's depth, for example an array at 6 gives elements at 10.
        if (obj is AbstractResMap)
        {
            (obj as AbstractResMap).depth = array.depth + DEPTH_UNIT;
        }
        array.array.Add(obj);
    }

    public object this[string subName]
    {
        get
        {
            return map.ContainsKey(subName) ? map[subName] : null;
        }
        set
        {
            SetContent(subName, value);
        }
    }

    public override string ToString()
    {
        string str = string.Empty;

        foreach (string key in map.Keys)
        {
            string subStr = string.Format("{0} = {1}\n", key, map[key].ToString());
            // Padding to Length plus depth puts exactly depth spaces in front: "a = 1\n" at depth
            // 2 becomes "  a = 1\n".
            str += subStr.PadLeft(subStr.Length + depth, ' ');
        }

        // Doubled braces print literal braces, and the closing brace is indented by depth.
        return string.Format("content = \n{{\n{0}{1}}}\n", str, string.Empty.PadLeft(depth, ' '));
    }

    public void Serialize(Stream stream)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(ToString());
        stream.Write(bytes, 0, bytes.Length);
    }

    public static ResMap createInstance()
    {
        ResMap map = new ResMap();
        return map;
    }

    public static ResMap LoadFrom(string text)
    {
        ResMap map = new ResMap();
        // With no match, group 1 is empty and an empty map is returned.
        Match m = contentRegex.Match(text);
        foreach (KeyValuePair<string, string> pair in ParseKeyValueArray(m.Groups[1].ToString()))
        {
            map.map[pair.Key] = pair.Value;
        }
        return map;
    }

    private static List<KeyValuePair<string, string>> ParseKeyValueArray(string text)
    {
        List<KeyValuePair<string, string>> res = new List<KeyValuePair<string, string>>();
        for (Match m = kvRegex.Match(text); m.Success; m = m.NextMatch())
        {
            string key = string.Empty;
            string value = string.Empty;
            // Splits at the first ':' only, so "a:b:c" gives key "a" and value "b:c". Text without
            // ':' becomes the key with an empty value.
            string[] kv = m.Groups[1].ToString().Split(new char[] { ':' }, 2);
            if (kv.Length > 0)
            {
                key = kv[0];
            }
            if (kv.Length > 1)
            {
                value = kv[1];
            }
            res.Add(new KeyValuePair<string, string>(key, value));
        }
        return res;
    }

    private static List<string> ParseArrayValueArray(string text)
    {
        List<string> res = new List<string>();
        // Collects text between single quotes, so "'x','y'" gives x and y.
        for (Match m = itemRegex.Match(text); m.Success; m = m.NextMatch())
        {
            res.Add(m.Groups[1].ToString());
        }
        return res;
    }

    public string GetStr(string key)
    {
        return map.ContainsKey(key) ? map[key].ToString() : string.Empty;
    }

    public int GetInt(string key)
    {
        // Throws if the stored text is not a valid number; a missing key gives 0.
        return map.ContainsKey(key) ? int.Parse(map[key].ToString()) : 0;
    }

    public float GetFloat(string key)
    {
        return map.ContainsKey(key) ? float.Parse(map[key].ToString()) : 0;
    }

    public ResMap GetMap(string key)
    {
        // Each call parses a new map from the stored text, so changes to it are not written back.
        return map.ContainsKey(key) ? LoadFrom(map[key].ToString()) : null;
    }

    public List<string> GetArray(string key)
    {
        return map.ContainsKey(key) ? ParseArrayValueArray(map[key].ToString()) : null;
    }

    private sealed class ResArray : AbstractResMap
    {
        public List<object> array = new List<object>();

        public override string ToString()
        {
            string str = string.Empty;
            foreach (object obj in array)
            {
                string subStr = string.Format("'{0}'\n", obj.ToString());
                str += subStr.PadLeft(subStr.Length + depth, ' ');
            }
            return string.Format("{{\n{0}{1}}}\n", str, string.Empty.PadLeft(depth, ' '));
        }
    }
}
