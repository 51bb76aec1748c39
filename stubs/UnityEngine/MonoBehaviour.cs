// Stand-in for the Unity engine: the base of the game's scripts. The stand-in calls the script's
// Awake/OnEnable/Start/Update/LateUpdate/FixedUpdate/OnDisable/OnDestroy/OnApplicationQuit by name, and runs
// its coroutines and Invoke calls from the frame step (Host.Step).
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;
        internal bool m_OnEnableCalled;

        public bool useGUILayout { get; set; } = true;

        public static void print(object message) => Debug.Log(message);

        // Runs Awake the first time the object is active, then OnEnable/OnDisable as it turns on and off.
        internal void Refresh(bool active)
        {
            if (m_Destroyed) return;
            if (active && !m_Awoken)
            {
                m_Awoken = true;
                Host.Register(this);
                Messages.Callback(this, "Awake");
                if (m_Destroyed) return;
                active = (object)m_GameObject != null && m_GameObject.activeInHierarchy;
            }
            bool on = active && m_Enabled;
            if (on && !m_OnEnableCalled)
            {
                m_OnEnableCalled = true;
                Messages.Callback(this, "OnEnable");
            }
            else if (!on && m_OnEnableCalled)
            {
                m_OnEnableCalled = false;
                Messages.Callback(this, "OnDisable");
            }
            if (!active) Host.StopCoroutines(this, null);
        }

        internal override void OnRemoved()
        {
            Refresh(false);
            if (m_Awoken) Messages.Callback(this, "OnDestroy");
            Host.StopCoroutines(this, null);
            Host.CancelInvokes(this, null);
        }

        // ---- coroutines ----

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if ((object)m_GameObject == null || !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return Host.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Messages.Find(GetType(), methodName, value);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            var routine = (IEnumerator)Messages.Call(this, m, m.GetParameters().Length == 0 ? null : new[] { value });
            if (routine == null) return null;
            if ((object)m_GameObject == null || !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return Host.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(string methodName) => Host.StopCoroutines(this, c => c.m_MethodName == methodName);
        public void StopCoroutine(IEnumerator routine) => Host.StopCoroutines(this, c => c.m_Routine == routine);
        public void StopCoroutine(Coroutine routine) => Host.StopCoroutines(this, c => c == routine);
        public void StopAllCoroutines() => Host.StopCoroutines(this, null);

        // ---- Invoke ----

        public void Invoke(string methodName, float time) => Host.AddInvoke(this, methodName, time, -1f);
        /// <summary>
        /// The repeat rate is passed on unchecked. Unity throws a UnityException for any rate at or
        /// below 0.00001 other than zero.
        /// </summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => Host.CancelInvokes(this, null);
        public void CancelInvoke(string methodName) => Host.CancelInvokes(this, methodName);
        public bool IsInvoking() => Host.IsInvoking(this, null);
        public bool IsInvoking(string methodName) => Host.IsInvoking(this, methodName);
    }
}
