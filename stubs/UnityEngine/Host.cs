// Stand-in for the Unity engine: the frame loop a start program drives in place of the engine's player.
//
//   UnityEngine.Host.Step(seconds)  runs one frame: advances Time, runs FixedUpdate (per fixedDeltaTime),
//       Start of new scripts, Update, due Invoke calls, coroutines, LateUpdate, WaitForEndOfFrame
//       coroutines, the Destroy queue, then a pending SceneManager.LoadScene.
//   Host.SetFolders(data, persistent, streaming, temporaryCache, resources)  the folders of Application's
//       paths and the one Resources loads from (null keeps the current one).
//   Host.AddScene(name, build)  makes a scene loadable by SceneManager (first added = build index 0); build
//       creates the scene's objects in code, as engine scene files are not shipped.
//   Application.srcValue  is set by the start program directly.
//   Host.quitRequested  turns true once Application.Quit ran (OnApplicationQuit has been sent); the frame
//       step that follows destroys every object, and the start program stops stepping.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static partial class Host
    {
        sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
            public float repeat;
        }

        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<Invocation> s_Invokes = new List<Invocation>();
        static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        static float s_FixedAccumulator;
        static bool s_Closed;

        public static bool quitRequested { get; internal set; }

        public static void SetFolders(string data, string persistent, string streaming, string temporaryCache, string resources)
        {
            if (data != null) Application.s_DataPath = data;
            if (persistent != null) Application.s_PersistentDataPath = persistent;
            if (streaming != null) Application.s_StreamingAssetsPath = streaming;
            if (temporaryCache != null) Application.s_TemporaryCachePath = temporaryCache;
            if (resources != null) Resources.s_Folder = resources;
        }

        public static void AddScene(string name, Action build) => SceneManagement.SceneManager.Register(name, build);

        // Runs one frame of deltaSeconds (unscaled) of game time.
        public static void Step(float deltaSeconds)
        {
            Time.Advance(deltaSeconds);

            s_FixedAccumulator += Time.deltaTime;
            int fixedSteps = 0;
            while (s_FixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f && fixedSteps++ < 50)
            {
                s_FixedAccumulator -= Time.fixedDeltaTime;
                Time.fixedTime += Time.fixedDeltaTime;
                RunStarts();
                foreach (MonoBehaviour b in Running()) if (b.m_Started) Messages.Callback(b, "FixedUpdate");
            }

            RunStarts();
            foreach (MonoBehaviour b in Running()) if (b.m_Started) Messages.Callback(b, "Update");
            RunInvokes();
            RunCoroutines(false);
            RunStarts();
            foreach (MonoBehaviour b in Running()) if (b.m_Started) Messages.Callback(b, "LateUpdate");
            RunCoroutines(true);
            RunDestroyQueue();
            SceneManagement.SceneManager.RunPendingLoad();
            if (quitRequested && !s_Closed)
            {
                // The player closes: every object is destroyed (OnDisable, OnDestroy) after OnApplicationQuit.
                s_Closed = true;
                foreach (GameObject go in GameObject.SceneObjects())
                    if ((object)go.transform.m_Parent == null) go.DestroyNow();
            }
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
        }

        internal static void Register(MonoBehaviour b)
        {
            if (!s_Behaviours.Contains(b)) s_Behaviours.Add(b);
        }

        // Scripts that are awake, enabled and on an active object, in the order they woke.
        static IEnumerable<MonoBehaviour> Running() =>
            s_Behaviours.ToArray().Where(b => !b.m_Destroyed && b.m_OnEnableCalled);

        static void RunStarts()
        {
            foreach (MonoBehaviour b in Running())
            {
                if (b.m_Started || !b.m_OnEnableCalled || b.m_Destroyed) continue;
                b.m_Started = true;
                if (Messages.Callback(b, "Start") is IEnumerator routine && b.gameObject.activeInHierarchy)
                    StartCoroutine(b, routine, "Start");
            }
        }

        internal static void SendToAll(string callback, object value)
        {
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
            {
                if (b.m_Destroyed) continue;
                MethodInfo m = Messages.Find(b.GetType(), callback, value);
                if (m != null) Messages.Call(b, m, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        // ---- destroy ----

        internal static void QueueDestroy(Object obj, float delay) =>
            s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, delay)));

        static void RunDestroyQueue()
        {
            var due = s_DestroyQueue.Where(p => p.Value <= Time.time).ToList();
            s_DestroyQueue.RemoveAll(p => p.Value <= Time.time);
            foreach (var p in due)
                if (Object.Alive(p.Key)) p.Key.DestroyNow();
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat) =>
            s_Invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + time, repeat = repeat });

        internal static void CancelInvokes(MonoBehaviour owner, string method) =>
            s_Invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));

        internal static bool IsInvoking(MonoBehaviour owner, string method) =>
            s_Invokes.Any(i => i.owner == (object)owner && (method == null || i.method == method));

        static void RunInvokes()
        {
            foreach (Invocation inv in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(inv)) continue;
                if (inv.owner.m_Destroyed) { s_Invokes.Remove(inv); continue; }
                if (inv.due > Time.time) continue;
                if (inv.repeat > 0f) inv.due += inv.repeat;
                else s_Invokes.Remove(inv);
                MethodInfo m = Messages.Find(inv.owner.GetType(), inv.method, null);
                if (m == null)
                    Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
                else
                    Messages.Call(inv.owner, m, null);
            }
        }

        // ---- coroutines ----

        // Runs the routine at once up to its first yield, as the engine does.
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var c = new Coroutine { m_Owner = owner, m_Routine = routine, m_MethodName = methodName };
            c.m_Stack.Push(routine);
            s_Coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
                if (c.m_Owner == (object)owner && (which == null || which(c))) Finish(c);
        }

        static void Finish(Coroutine c)
        {
            c.m_Done = true;
            c.m_Stack.Clear();
            s_Coroutines.Remove(c);
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.m_Done || c.m_LastFrame == Time.frameCount && !(endOfFrame && c.m_Waiting is WaitForEndOfFrame)) continue;
                if ((c.m_Waiting is WaitForEndOfFrame) != endOfFrame) continue;
                if (c.m_Owner.m_Destroyed) { Finish(c); continue; }
                if (Ready(c)) Advance(c);
            }
        }

        static bool Ready(Coroutine c)
        {
            switch (c.m_Waiting)
            {
                case null: return true;
                case WaitForSeconds _: return Time.time >= c.m_WakeTime;
                case Coroutine child: return child.m_Done;
                case AsyncOperation op: return op.isDone;
                case CustomYieldInstruction custom: return !custom.keepWaiting;
                default: return true;
            }
        }

        static void Advance(Coroutine c)
        {
            c.m_LastFrame = Time.frameCount;
            while (!c.m_Done && c.m_Stack.Count > 0)
            {
                IEnumerator top = c.m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(c);
                    return;
                }
                if (c.m_Done) return;
                if (!moved)
                {
                    c.m_Stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction))
                {
                    c.m_Stack.Push(nested);
                    continue;
                }
                c.m_Waiting = y;
                if (y is WaitForSeconds wait) c.m_WakeTime = Time.time + wait.m_Seconds;
                return;
            }
            Finish(c);
        }
    }

    // Finds and calls a script's methods by name, as the engine's messages and callbacks do.
    internal static class Messages
    {
        static readonly ConcurrentDictionary<(Type, string, int, Type), MethodInfo> s_Cache = new ConcurrentDictionary<(Type, string, int, Type), MethodInfo>();

        // A method of that name taking no argument or one that fits value (of its overloads, the one
        // whose parameter takes value's type), on the type or a base type.
        internal static MethodInfo Find(Type type, string name, object value)
        {
            MethodInfo none = Lookup(type, name, 0);
            // For a value, Lookup takes only an overload whose parameter takes it; null fits a reference
            // or a nullable parameter.
            MethodInfo one = Lookup(type, name, 1, value?.GetType());
            Type parameter = one?.GetParameters()[0].ParameterType;
            if (one != null && (value != null || !parameter.IsValueType || Nullable.GetUnderlyingType(parameter) != null))
                return value == null && none != null ? none : one;
            return none;
        }

        static MethodInfo Lookup(Type type, string name, int arity, Type arg = null) => s_Cache.GetOrAdd((type, name, arity, arg), key =>
        {
            for (Type t = key.Item1; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == key.Item2 && m.GetParameters().Length == key.Item3 && !m.IsGenericMethodDefinition
                        && (key.Item4 == null || m.GetParameters()[0].ParameterType.IsAssignableFrom(key.Item4))) return m;
            return null;
        });

        internal static object Callback(Object target, string name)
        {
            MethodInfo m = Lookup(target.GetType(), name, 0);
            return m == null ? null : Call(target, m, null);
        }

        // An exception in a script is logged and the frame goes on, as in the engine.
        internal static object Call(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }
    }
}
