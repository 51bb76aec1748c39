// Stand-in for the Unity engine: Resources loads assets from a folder on disk (Host.SetFolders); the
// asset at "Dialogs/Shop" is the file "Dialogs/Shop.<ext>" there (see Assets and PrefabLoader). A loaded
// asset is kept and handed out again until it is unloaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        internal static string s_Folder = Path.Combine(AppContext.BaseDirectory, "Data", "Resources");
        static readonly Dictionary<(string, Type), Object> s_Loaded = new Dictionary<(string, Type), Object>();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            var key = (path.Replace('\\', '/').Trim('/'), systemTypeInstance);
            if (s_Loaded.TryGetValue(key, out Object cached) && Object.Alive(cached)) return cached;
            string dir = Path.Combine(s_Folder, Path.GetDirectoryName(key.Item1) ?? "");
            string name = Path.GetFileName(key.Item1);
            if (!Directory.Exists(dir)) return null;
            var files = Directory.GetFiles(dir)
                .Where(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase))
                .ToDictionary(f => Path.GetExtension(f).ToLowerInvariant(), f => f);
            Object asset = Assets.Build(name, files.Keys, ext => File.ReadAllBytes(files[ext]), systemTypeInstance);
            if (asset != null) s_Loaded[key] = asset;
            return asset;
        }

        public static ResourceRequest LoadAsync(string path) => LoadAsync(path, typeof(Object));
        public static ResourceRequest LoadAsync<T>(string path) where T : Object => LoadAsync(path, typeof(T));

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            // This stub loads synchronously and completes the request at once, whereas Unity's
            // request finishes on a later frame.
            var request = new ResourceRequest { m_Asset = Load(path, type) };
            request.Complete();
            return request;
        }

        public static Object[] LoadAll(string path) => LoadAll(path, typeof(Object));
        public static T[] LoadAll<T>(string path) where T : Object => LoadAll(path, typeof(T)).Cast<T>().ToArray();

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string dir = Path.Combine(s_Folder, path.Replace('\\', '/').Trim('/'));
            if (!Directory.Exists(dir)) return new Object[0];
            string rel = Path.GetRelativePath(s_Folder, dir).Replace('\\', '/');
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories)
                .Select(f => Path.ChangeExtension(Path.GetRelativePath(s_Folder, f), null).Replace('\\', '/'))
                .Distinct()
                .Select(p => Load(p, systemTypeInstance))
                .Where(o => o != null)
                .ToArray();
        }

        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (var key in s_Loaded.Where(p => ReferenceEquals(p.Value, assetToUnload)).Select(p => p.Key).ToList())
                s_Loaded.Remove(key);
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // This stub only empties the cache, so later Loads no longer return the cached
            // objects; unlike Unity, no loaded asset is destroyed.
            s_Loaded.Clear();
            var op = new AsyncOperation();
            op.Complete();
            return op;
        }
    }
}
