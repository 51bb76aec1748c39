// Stand-in for the Unity engine: the download cache of WWW.LoadFromCacheOrDownload, a folder under
// Application.temporaryCachePath.
using System.IO;

namespace UnityEngine
{
    public static class Caching
    {
        internal static string Folder
        {
            get
            {
                string folder = Path.Combine(Application.temporaryCachePath, "Caching");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static bool ready => true;

        /// <summary>
        /// Returns true even while the cache is in use, where Unity's CleanCache returns false.
        /// </summary>
        public static bool CleanCache()
        {
            string folder = Path.Combine(Application.temporaryCachePath, "Caching");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            return true;
        }
    }
}
