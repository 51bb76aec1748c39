// Stand-in for the Unity engine: PlayerPrefs kept in a JSON file (PlayerPrefs.json) in
// Application.persistentDataPath, written on every change.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        sealed class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static Store s_Store;
        static string s_File;

        static Store Data
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
                if (s_Store == null || file != s_File)
                {
                    s_File = file;
                    s_Store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) ?? new Store() : new Store();
                }
                return s_Store;
            }
        }

        static void Changed(string key, object kind)
        {
            Store d = Data;
            if (!(kind is int)) d.ints.Remove(key);
            if (!(kind is float)) d.floats.Remove(key);
            if (!(kind is string)) d.strings.Remove(key);
            Save();
        }

        public static void SetInt(string key, int value) { Data.ints[key] = value; Changed(key, value); }
        public static void SetFloat(string key, float value) { Data.floats[key] = value; Changed(key, value); }
        public static void SetString(string key, string value) { Data.strings[key] = value ?? ""; Changed(key, value ?? ""); }

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Data.ints.TryGetValue(key, out int v) ? v : defaultValue;
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Data.floats.TryGetValue(key, out float v) ? v : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Data.strings.TryGetValue(key, out string v) ? v : defaultValue;

        public static bool HasKey(string key) => Data.ints.ContainsKey(key) || Data.floats.ContainsKey(key) || Data.strings.ContainsKey(key);
        public static void DeleteKey(string key) => Changed(key, null);

        public static void DeleteAll()
        {
            s_Store = new Store();
            Save();
        }

        public static void Save()
        {
            Store d = Data;
            File.WriteAllText(s_File, JsonSerializer.Serialize(d));
        }
    }
}
