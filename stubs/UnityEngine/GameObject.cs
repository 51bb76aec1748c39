// Stand-in for the Unity engine: a GameObject holds a Transform and components; the stand-in runs the
// component lifecycle (Awake/OnEnable/OnDisable/OnDestroy) as objects are added, (de)activated and destroyed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        // Every GameObject of the loaded scenes, in creation order (prefab assets are not in it).
        static readonly List<GameObject> s_Scene = new List<GameObject>();

        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_KeepOnLoad;
        // A prefab asset (loaded, not instantiated): no lifecycle runs on it and it is not in the scene.
        internal bool m_IsAsset;
        string m_Name;
        int m_Layer;
        string m_Tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }

        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components) AddComponent(t);
        }

        internal GameObject(string name, bool asset)
        {
            m_Name = name ?? "";
            m_IsAsset = asset;
            var t = new Transform();
            t.m_GameObject = this;
            m_Components.Add(t);
            if (!asset) s_Scene.Add(this);
        }

        internal static List<GameObject> SceneObjects() => s_Scene.Where(Alive).ToList();
        internal static void ForgetFromScene(GameObject go) => s_Scene.Remove(go);
        // An instantiated copy joins the scene with its whole branch.
        internal void JoinSceneBranch()
        {
            m_IsAsset = false;
            if (!s_Scene.Contains(this)) s_Scene.Add(this);
            foreach (Transform child in transform.m_Children) child.m_GameObject.JoinSceneBranch();
        }

        internal override string NameOf() => m_Name;
        internal override void SetName(string value) => m_Name = value ?? "";

        public Transform transform => (Transform)m_Components[0];
        public GameObject gameObject => this;

        public int layer
        {
            get { return m_Layer; }
            // Any int is stored as the layer, where Unity rejects a value outside 0 to 31 with an
            // error.
            set { m_Layer = value; }
        }

        public string tag
        {
            get { return m_Tag; }
            // Any non-empty string is accepted as a tag here, while Unity throws for a tag that is
            // not defined in the project.
            set { m_Tag = string.IsNullOrEmpty(value) ? "Untagged" : value; }
        }

        public bool CompareTag(string tag) => m_Tag == tag;

        public bool isStatic { get; set; }

        public bool activeSelf => m_ActiveSelf;
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transform; (object)t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return !m_Destroyed;
            }
        }

        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            RefreshLifecycle();
        }

        // Brings every behaviour below this object to the state its activity asks for: Awake once when first
        // active, OnEnable when it becomes active and enabled, OnDisable when it stops being so.
        internal void RefreshLifecycle()
        {
            if (m_IsAsset || m_Destroyed) return;
            bool active = activeInHierarchy;
            foreach (Component c in m_Components.ToArray())
                if (c is MonoBehaviour mb && Alive(mb)) mb.Refresh(active);
            foreach (Transform child in transform.m_Children.ToArray())
                if (Alive(child)) child.m_GameObject.RefreshLifecycle();
        }

        // ---- components ----

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) return transform;
            AddRequired(componentType);
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (c is MonoBehaviour mb)
            {
                Host.Register(mb);
                if (!m_IsAsset) mb.Refresh(activeInHierarchy);
            }
            return c;
        }

        // The components a script names with [RequireComponent] come first, as the engine adds them.
        void AddRequired(Type componentType)
        {
            foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (FieldInfo f in typeof(RequireComponent).GetFields())
                    if (f.GetValue(require) is Type needed && typeof(Component).IsAssignableFrom(needed) && (object)GetComponent(needed) == null)
                        AddComponent(needed);
        }

        // Adds a component without running any lifecycle (the prefab loader and Instantiate fill it first).
        internal Component AddComponentQuiet(Type componentType)
        {
            if (componentType == typeof(Transform)) return transform;
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (c is MonoBehaviour mb) Host.Register(mb);
            return c;
        }

        public Component GetComponent(Type type) => m_Components.FirstOrDefault(c => type.IsInstanceOfType(c) && Alive(c));
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(string type) => m_Components.FirstOrDefault(c => Alive(c) && (c.GetType().Name == type || c.GetType().FullName == type));

        public Component[] GetComponents(Type type) => m_Components.Where(c => type.IsInstanceOfType(c) && Alive(c)).ToArray();
        public T[] GetComponents<T>() => GetComponents(typeof(T)).Cast<T>().ToArray();
        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponents<T>());
        }

        public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);
        public Component GetComponentInChildren(Type type, bool includeInactive) => GetComponentsInChildren(type, includeInactive).FirstOrDefault();
        public T GetComponentInChildren<T>() => (T)(object)GetComponentInChildren(typeof(T), false);
        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);

        public Component[] GetComponentsInChildren(Type type) => GetComponentsInChildren(type, false);
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var found = new List<Component>();
            CollectInChildren(type, includeInactive, found);
            return found.ToArray();
        }

        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
        {
            result.Clear();
            result.AddRange(GetComponentsInChildren<T>(includeInactive));
        }
        public void GetComponentsInChildren<T>(List<T> result) => GetComponentsInChildren(false, result);

        void CollectInChildren(Type type, bool includeInactive, List<Component> found)
        {
            if (!includeInactive && !activeInHierarchy) return;
            found.AddRange(GetComponents(type));
            foreach (Transform child in transform.m_Children.ToArray())
                if (Alive(child)) child.m_GameObject.CollectInChildren(type, includeInactive, found);
        }

        public Component GetComponentInParent(Type type) => GetComponentsInParent(type, false).FirstOrDefault();
        public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));
        public Component[] GetComponentsInParent(Type type, bool includeInactive = false)
        {
            var found = new List<Component>();
            for (Transform t = transform; (object)t != null; t = t.m_Parent)
                if (includeInactive || t.m_GameObject.activeInHierarchy) found.AddRange(t.m_GameObject.GetComponents(type));
            return found.ToArray();
        }
        public T[] GetComponentsInParent<T>() => GetComponentsInParent<T>(false);
        public T[] GetComponentsInParent<T>(bool includeInactive) => GetComponentsInParent(typeof(T), includeInactive).Cast<T>().ToArray();

        // ---- messages ----

        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void SendMessageUpwards(string methodName) => SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessageUpwards(string methodName, object value) => SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessageUpwards(string methodName, SendMessageOptions options) => SendMessageUpwards(methodName, null, options);
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            for (Transform t = transform; (object)t != null; t = t.m_Parent)
                received |= t.m_GameObject.Deliver(methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, object parameter) => BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, SendMessageOptions options) => BroadcastMessage(methodName, null, options);
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            if (!Broadcast(methodName, parameter) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        bool Broadcast(string methodName, object parameter)
        {
            bool received = Deliver(methodName, parameter);
            foreach (Transform child in transform.m_Children.ToArray())
                if (Alive(child)) received |= child.m_GameObject.Broadcast(methodName, parameter);
            return received;
        }

        // Calls methodName on every script of this object (inactive objects receive nothing).
        bool Deliver(string methodName, object value)
        {
            if (!activeInHierarchy) return false;
            bool received = false;
            foreach (Component c in m_Components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || !Alive(mb)) continue;
                MethodInfo m = Messages.Find(mb.GetType(), methodName, value);
                if (m == null) continue;
                received = true;
                Messages.Call(mb, m, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            return received;
        }

        // ---- finding ----

        // Finds an active object by name, or by a path of names from a root object when it holds '/'.
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            if (name.Contains('/'))
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject go in SceneObjects())
                {
                    if ((object)go.transform.m_Parent != null || go.name != rootName || !go.activeInHierarchy) continue;
                    if (slash < 0) return go;
                    Transform t = go.transform.Find(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return SceneObjects().FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        /// <summary>
        /// An unknown tag finds nothing here, where Unity throws for a tag that is not defined in
        /// the project.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            SceneObjects().Where(go => go.m_Tag == tag && go.activeInHierarchy).ToArray();

        // ---- destruction ----

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            // The whole branch goes: first every script is disabled, then each gets OnDestroy.
            var branch = new List<GameObject>();
            Collect(branch);
            foreach (GameObject go in branch)
                foreach (Component c in go.m_Components.ToArray())
                    if (c is MonoBehaviour mb) mb.Refresh(false);
            foreach (GameObject go in branch)
                foreach (Component c in go.m_Components.ToArray())
                    if (Alive(c)) c.DestroyNow();
            Transform parent = transform.m_Parent;
            if ((object)parent != null) parent.m_Children.Remove(transform);
            foreach (GameObject go in branch)
            {
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
                go.m_Destroyed = true;
                s_Scene.Remove(go);
            }
        }

        void Collect(List<GameObject> branch)
        {
            branch.Add(this);
            foreach (Transform child in transform.m_Children)
                child.m_GameObject.Collect(branch);
        }
    }
}
