// Stand-in for the Unity engine: an asset bundle is a zip archive of asset files laid out as in the
// resources folder ("Heroes/Knight.prefab", "manifest.txt"; see Assets and PrefabLoader). Names are
// matched without case, by full path or by file name.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<(string, Type), Object> m_Loaded = new Dictionary<(string, Type), Object>();

        AssetBundle() { }

        public static AssetBundle LoadFromFile(string path) =>
            File.Exists(path) ? LoadFromMemory(File.ReadAllBytes(path)) : Fail("Unable to open archive file: " + path);

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            var bundle = new AssetBundle();
            try
            {
                using (var zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
                    foreach (ZipArchiveEntry e in zip.Entries)
                    {
                        if (e.FullName.EndsWith("/")) continue;
                        var ms = new MemoryStream();
                        using (Stream s = e.Open()) s.CopyTo(ms);
                        bundle.m_Entries[e.FullName.Replace('\\', '/')] = ms.ToArray();
                    }
            }
            catch (InvalidDataException)
            {
                return Fail("The asset bundle can't be loaded because it is not a valid bundle.");
            }
            return bundle;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            // This loads at once and completes before returning, so isDone is already true, where
            // Unity loads in the background and completes on a later frame.
            var request = new AssetBundleCreateRequest { m_Bundle = LoadFromFile(path) };
            request.Complete();
            return request;
        }

        static AssetBundle Fail(string message)
        {
            Debug.LogError(message);
            return null;
        }

        public Object mainAsset => null;

        public string[] GetAllAssetNames() => m_Entries.Keys.Select(k => k.ToLowerInvariant()).ToArray();

        public bool Contains(string name) => Matches(name).Any();

        IEnumerable<string> Matches(string name)
        {
            name = name.Replace('\\', '/');
            return m_Entries.Keys.Where(k =>
                string.Equals(Path.ChangeExtension(k, null), name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.GetFileNameWithoutExtension(k), name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
        }

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public T LoadAsset<T>(string name) where T : Object => LoadAsset(name, typeof(T)) as T;

        public Object LoadAsset(string name, Type type)
        {
            if (m_Destroyed) return null;
            var key = (name, type);
            if (m_Loaded.TryGetValue(key, out Object cached) && Alive(cached)) return cached;
            var files = Matches(name).GroupBy(k => Path.GetExtension(k).ToLowerInvariant()).ToDictionary(g => g.Key, g => g.First());
            Object asset = Assets.Build(Path.GetFileNameWithoutExtension(name), files.Keys, ext => m_Entries[files[ext]], type);
            if (asset != null) m_Loaded[key] = asset;
            return asset;
        }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            // As with LoadFromFileAsync, the asset is built before the request is returned, so the
            // request is already done.
            var request = new AssetBundleRequest { m_Asset = LoadAsset(name, type) };
            request.Complete();
            return request;
        }

        public Object[] LoadAllAssets() => LoadAllAssets(typeof(Object));
        public Object[] LoadAllAssets(Type type) =>
            m_Entries.Keys.Select(k => Path.ChangeExtension(k, null)).Distinct().Select(n => LoadAsset(n, type)).Where(o => o != null).ToArray();

        // The bundle's files are dropped; with true the objects loaded from it are destroyed too.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object o in m_Loaded.Values) if (Alive(o)) DestroyImmediate(o);
            m_Loaded.Clear();
            m_Entries.Clear();
            m_Destroyed = true;
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset => m_Asset;
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_Bundle;
        public AssetBundle assetBundle => m_Bundle;
    }
}
