// Stand-in for the Unity engine: scene loading. Engine scenes are not shipped; the start program registers
// each scene by name with the code that builds its objects (Host.AddScene). Loading a scene singly drops
// every object that was not kept with DontDestroyOnLoad; loads happen at the end of the frame step.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public struct Scene
    {
        internal readonly string m_Name;
        internal readonly int m_BuildIndex;

        internal Scene(string name, int buildIndex)
        {
            m_Name = name;
            m_BuildIndex = buildIndex;
        }

        public string name => m_Name;
        public int buildIndex => m_BuildIndex;
        public bool isLoaded => SceneManager.s_Loaded.Contains(m_Name);
        public bool IsValid() => m_Name != null;

        /// <summary>
        /// Scenes compare by name alone here, unlike Unity, where two Scene values compare by an
        /// internal handle.
        /// </summary>
        public static bool operator ==(Scene a, Scene b) => a.m_Name == b.m_Name;
        public static bool operator !=(Scene a, Scene b) => a.m_Name != b.m_Name;
        public override bool Equals(object other) => other is Scene s && s == this;
        public override int GetHashCode() => m_Name?.GetHashCode() ?? 0;
    }

    public static class SceneManager
    {
        internal static readonly List<string> s_Order = new List<string>();
        internal static readonly Dictionary<string, Action> s_Builders = new Dictionary<string, Action>();
        internal static readonly List<string> s_Loaded = new List<string>();
        static readonly List<KeyValuePair<string, LoadSceneMode>> s_Pending = new List<KeyValuePair<string, LoadSceneMode>>();
        static readonly List<AsyncOperation> s_PendingOps = new List<AsyncOperation>();
        static string s_Active;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static int sceneCount => s_Loaded.Count;
        public static int sceneCountInBuildSettings => s_Order.Count;

        internal static bool HasScene(string name) => name != null && s_Builders.ContainsKey(name);

        internal static void Register(string name, Action build)
        {
            if (!s_Order.Contains(name)) s_Order.Add(name);
            s_Builders[name] = build;
        }

        static Scene Named(string name) => new Scene(name, s_Order.IndexOf(name));

        public static Scene GetActiveScene() => Named(s_Active ?? "");
        public static Scene GetSceneByName(string name) => s_Loaded.Contains(name) ? Named(name) : default(Scene);
        public static Scene GetSceneAt(int index) => Named(s_Loaded[index]);

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex, LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => LoadScene(NameAt(sceneBuildIndex), mode);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Queue(sceneName, mode);

        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(NameAt(sceneBuildIndex), LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) => LoadSceneAsync(NameAt(sceneBuildIndex), mode);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            if (!Queue(sceneName, mode)) return null;
            // Progress is set to 0.9 as soon as the load is queued, unlike Unity, where it climbs
            // while the scene loads and stops at 0.9 only while allowSceneActivation is false.
            var op = new AsyncOperation { m_Progress = 0.9f };
            s_PendingOps.Add(op);
            return op;
        }

        static string NameAt(int index) => index >= 0 && index < s_Order.Count ? s_Order[index] : null;

        static bool Queue(string sceneName, LoadSceneMode mode)
        {
            if (!HasScene(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return false;
            }
            s_Pending.Add(new KeyValuePair<string, LoadSceneMode>(sceneName, mode));
            return true;
        }

        // Called by the frame step: performs the loads asked for during the frame.
        internal static void RunPendingLoad()
        {
            if (s_Pending.Count == 0) return;
            if (s_PendingOps.Any(op => !op.allowSceneActivation)) return;
            var loads = s_Pending.ToList();
            var ops = s_PendingOps.ToList();
            s_Pending.Clear();
            s_PendingOps.Clear();
            foreach (var load in loads)
            {
                if (load.Value == LoadSceneMode.Single)
                {
                    foreach (GameObject go in GameObject.SceneObjects())
                        if ((object)go.transform.m_Parent == null && !go.m_KeepOnLoad) go.DestroyNow();
                    s_Loaded.Clear();
                    s_Active = load.Key;
                    Time.levelLoadTime = Time.time;
                }
                if (!s_Loaded.Contains(load.Key)) s_Loaded.Add(load.Key);
                if (s_Active == null) s_Active = load.Key;
                s_Builders[load.Key]();
                sceneLoaded?.Invoke(Named(load.Key), load.Value);
            }
            foreach (AsyncOperation op in ops) op.Complete();
        }
    }
}
