// Stand-in for the Behavior Designer asset (Opsive), runtime: BehaviorTree (the component that runs a tree
// on its object), ExternalBehavior/ExternalBehaviorTree (the tree asset a BehaviorTree copies: a root task and
// named variables), BehaviorManager (ticks the enabled trees, every frame or at UpdateIntervalSeconds) and
// GlobalVariables (variables shared by every tree).
using System;
using System.Collections.Generic;
using System.Reflection;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public class ExternalBehavior : ScriptableObject
    {
        public Task RootTask;

        public List<SharedVariable> Variables = new List<SharedVariable>();
    }

    public class ExternalBehaviorTree : ExternalBehavior
    {
    }

    public class BehaviorTree : MonoBehaviour
    {
        ExternalBehavior m_External;
        Task m_Root;
        readonly Dictionary<string, SharedVariable> m_Variables = new Dictionary<string, SharedVariable>();
        readonly List<string> m_Events = new List<string>();
        bool m_Enabled;
        bool m_Awake;

        public bool StartWhenEnabled = true;

        public bool RestartWhenComplete;

        // Setting it copies the asset's tasks and variables for this tree alone; a running tree starts over.
        public ExternalBehavior ExternalBehavior
        {
            get { return m_External; }
            set
            {
                bool wasEnabled = m_Enabled;
                DisableBehavior();
                m_External = value;
                m_Root = null;
                m_Awake = false;
                if (value != null)
                {
                    foreach (SharedVariable variable in value.Variables)
                        if (variable != null && !string.IsNullOrEmpty(variable.Name))
                            m_Variables[variable.Name] = variable.Copy();
                    if (value.RootTask != null)
                    {
                        m_Root = value.RootTask.Clone();
                        m_Root.Visit(Bind);
                    }
                }
                if (wasEnabled)
                    EnableBehavior();
            }
        }

        internal SharedVariable GetVariable(string name)
        {
            SharedVariable variable;
            return m_Variables.TryGetValue(name, out variable) ? variable : null;
        }

        public void SetVariableValue(string name, object value)
        {
            SharedVariable variable = GetVariable(name);
            if (variable == null)
            {
                variable = new SharedObject { Name = name };
                m_Variables[name] = variable;
            }
            variable.SetValue(value);
        }

        /// <summary>
        /// Names sent here wait in a list until a task asks for them by name through ConsumeEvent,
        /// and a name no task asks for stays queued; Behavior Designer instead delivers an event at
        /// once to the tasks that have registered for it.
        /// </summary>
        public void SendEvent(string name)
        {
            m_Events.Add(name);
        }

        internal bool ConsumeEvent(string name)
        {
            return m_Events.Remove(name);
        }

        public void EnableBehavior()
        {
            if (m_Enabled || m_Root == null)
                return;
            m_Enabled = true;
            if (!m_Awake)
            {
                m_Awake = true;
                m_Root.Visit(t => t.OnAwake());
            }
            BehaviorManager.Register(this);
        }

        public void DisableBehavior()
        {
            if (!m_Enabled)
                return;
            m_Enabled = false;
            BehaviorManager.Unregister(this);
            m_Root.Abort();
        }

        // One pass over the tree; a finished tree starts again on the next tick when RestartWhenComplete is set.
        internal void Tick()
        {
            if (m_Root == null)
                return;
            if (m_Root.Run() != TaskStatus.Running && !RestartWhenComplete)
                DisableBehavior();
        }

        void Start()
        {
            if (StartWhenEnabled)
                EnableBehavior();
        }

        void OnDisable()
        {
            DisableBehavior();
        }

        void OnDestroy()
        {
            DisableBehavior();
        }

        // Gives the task its object and this tree, and points each named shared-variable field at the tree's
        // (or the global) variable of that name; unnamed ones get a copy of their own.
        void Bind(Task task)
        {
            task.Owner = this;
            task.gameObject = gameObject;
            task.transform = transform;
            for (Type type = task.GetType(); type != typeof(Task); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!typeof(SharedVariable).IsAssignableFrom(field.FieldType))
                        continue;
                    var own = (SharedVariable)field.GetValue(task);
                    if (own == null)
                    {
                        if (field.FieldType.IsAbstract)
                            continue;
                        own = (SharedVariable)Activator.CreateInstance(field.FieldType);
                    }
                    field.SetValue(task, string.IsNullOrEmpty(own.Name) ? own.Copy() : Shared(own, field.FieldType));
                }
            }
        }

        SharedVariable Shared(SharedVariable declared, Type type)
        {
            SharedVariable found = GetVariable(declared.Name) ?? GlobalVariables.Instance.GetVariable(declared.Name);
            if (found != null && type.IsInstanceOfType(found))
                return found;
            SharedVariable typed = declared.Copy();
            if (found != null)
                typed.SetValue(found.GetValue());
            m_Variables[declared.Name] = typed;
            return typed;
        }
    }

    public class BehaviorManager : MonoBehaviour
    {
        public static BehaviorManager instance;

        readonly List<BehaviorTree> m_Trees = new List<BehaviorTree>();
        float m_Elapsed;

        // Seconds between ticks; 0 ticks every frame.
        public float UpdateInterval;

        public float UpdateIntervalSeconds
        {
            get { return UpdateInterval > 0f ? UpdateInterval : Time.deltaTime; }
        }

        void Awake()
        {
            instance = this;
        }

        void OnDestroy()
        {
            if (instance == this)
                instance = null;
        }

        internal static void Register(BehaviorTree tree)
        {
            if (instance == null)
                new GameObject("Behavior Manager").AddComponent<BehaviorManager>();
            if (!instance.m_Trees.Contains(tree))
                instance.m_Trees.Add(tree);
        }

        internal static void Unregister(BehaviorTree tree)
        {
            if (instance != null)
                instance.m_Trees.Remove(tree);
        }

        void Update()
        {
            if (UpdateInterval > 0f)
            {
                m_Elapsed += Time.deltaTime;
                if (m_Elapsed < UpdateInterval)
                    return;
                m_Elapsed -= UpdateInterval;
            }
            foreach (BehaviorTree tree in m_Trees.ToArray())
                if (m_Trees.Contains(tree))
                    tree.Tick();
        }
    }

    public class GlobalVariables
    {
        static GlobalVariables s_Instance;

        readonly Dictionary<string, SharedVariable> m_Variables = new Dictionary<string, SharedVariable>();

        public static GlobalVariables Instance
        {
            get { return s_Instance ?? (s_Instance = new GlobalVariables()); }
        }

        internal SharedVariable GetVariable(string name)
        {
            SharedVariable variable;
            return m_Variables.TryGetValue(name, out variable) ? variable : null;
        }

        public void SetVariableValue(string name, object value)
        {
            SharedVariable variable = GetVariable(name);
            if (variable == null)
            {
                variable = new SharedObject { Name = name };
                m_Variables[name] = variable;
            }
            variable.SetValue(value);
        }
    }
}
