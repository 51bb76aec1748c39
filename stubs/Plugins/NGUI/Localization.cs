// Stands in for NGUI's Localization and UILocalize: text looked up by key in the "Localization" text
// asset of Resources (lines of KEY,text; the first line names the columns), and a component that puts
// the text of its key on the label of its object.
using System.Collections.Generic;
using UnityEngine;

public static class Localization
{
    private static Dictionary<string, string> mDictionary;

    /// <summary>The text of the key; the key itself when it has none.</summary>
    public static string Get(string key)
    {
        if (mDictionary == null)
        {
            Load();
        }
        string value;
        if (key != null && mDictionary.TryGetValue(key, out value))
        {
            return value;
        }
        return key;
    }

    private static void Load()
    {
        mDictionary = new Dictionary<string, string>();
        TextAsset asset = Resources.Load<TextAsset>("Localization");
        if (asset == null)
        {
            return;
        }
        string[] lines = asset.text.Split('\n');
        for (int i = 1; i < lines.Length; i++)
        {
            string line = lines[i].TrimEnd('\r');
            int comma = line.IndexOf(',');
            if (comma <= 0)
            {
                continue;
            }
            string text = line.Substring(comma + 1);
            int next = text.IndexOf(',');
            if (next >= 0)
            {
                text = text.Substring(0, next);
            }
            mDictionary[line.Substring(0, comma)] = text.Replace("\\n", "\n");
        }
    }
}

public class UILocalize : MonoBehaviour
{
    [SerializeField]
    private string mKey;

    public string key
    {
        get { return mKey; }
        set
        {
            mKey = value;
            Apply();
        }
    }

    private void OnEnable()
    {
        Apply();
    }

    private void Apply()
    {
        if (string.IsNullOrEmpty(mKey))
        {
            return;
        }
        UILabel label = GetComponent<UILabel>();
        if (label != null)
        {
            label.text = Localization.Get(mKey);
        }
    }
}
