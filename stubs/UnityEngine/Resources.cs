// Stand-in for the Unity engine: Resources loads assets from a folder on disk (Host.SetFolders):
// a "path.prefab" file is a GameObject (see PrefabLoader), text files are TextAssets.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        internal static string s_Folder = Path.Combine(AppContext.BaseDirectory, "Data", "Resources");
    }
}
