// Stand-in for the Unity engine: turns asset files into objects, for Resources and AssetBundle alike.
// "x.prefab" is a GameObject and "x.asset" a data object (both JSON, see PrefabLoader); any file is a
// TextAsset; any other engine object type asked for (art, sound) is a blank placeholder of that type. Asked
// for no type, an art or sound file gives the placeholder its extension names (see s_ArtTypes).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    internal static class Assets
    {
        static readonly Dictionary<string, string> s_ArtTypes = new Dictionary<string, string>
        {
            [".mat"] = "Material", [".png"] = "Texture2D", [".jpg"] = "Texture2D", [".tga"] = "Texture2D",
            [".psd"] = "Texture2D", [".wav"] = "AudioClip", [".ogg"] = "AudioClip", [".mp3"] = "AudioClip",
            [".anim"] = "AnimationClip", [".controller"] = "RuntimeAnimatorController", [".shader"] = "Shader",
            [".mesh"] = "Mesh", [".mixer"] = "AudioMixer"
        };

        static readonly ConcurrentDictionary<(string, Type), Type> s_Types = new ConcurrentDictionary<(string, Type), Type>();

        // A class of that name (or full name) deriving from baseType, in any loaded assembly.
        internal static Type FindType(string name, Type baseType)
        {
            if (string.IsNullOrEmpty(name)) return null;
            return s_Types.GetOrAdd((name, baseType), key =>
            {
                Type best = null;
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = asm.GetTypes(); }
                    catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    foreach (Type t in types)
                    {
                        if (!key.Item2.IsAssignableFrom(t)) continue;
                        if (t.FullName == key.Item1) return t;
                        if (t.Name == key.Item1 && best == null) best = t;
                    }
                }
                return best;
            });
        }

        // Picks among the files named like the asset (name -> file extension) the one that gives the type
        // asked for, and builds it; null when none does.
        internal static Object Build(string name, IEnumerable<string> extensions, Func<string, byte[]> read, Type type)
        {
            type = type ?? typeof(Object);
            string[] exts = extensions.Select(e => e.ToLowerInvariant()).ToArray();
            bool wantsObjectTree = type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
            if (exts.Contains(".prefab") && (wantsObjectTree || type == typeof(Object)))
            {
                GameObject go = PrefabLoader.LoadPrefab(WWW.Decode(read(".prefab")), name);
                return typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : go;
            }
            if (wantsObjectTree) return null;
            if (exts.Contains(".asset") && type != typeof(TextAsset))
            {
                Object data = PrefabLoader.LoadData(WWW.Decode(read(".asset")), name, type);
                return type.IsInstanceOfType(data) ? data : null;
            }
            string any = exts.FirstOrDefault(e => e != ".prefab" && e != ".asset");
            if (any == null) return null;
            if (type == typeof(Object) && s_ArtTypes.TryGetValue(any, out string artType))
                type = FindType("UnityEngine." + artType, typeof(Object)) ?? FindType("UnityEngine.Audio." + artType, typeof(Object)) ?? typeof(TextAsset);
            if (type == typeof(TextAsset) || type == typeof(Object)) return new TextAsset(read(any)) { name = name };
            if (type.IsAbstract || typeof(ScriptableObject).IsAssignableFrom(type)) return null;
            Object placeholder = Object.Blank(type);
            placeholder.name = name;
            return placeholder;
        }
    }
}
