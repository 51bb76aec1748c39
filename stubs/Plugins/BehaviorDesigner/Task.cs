// Stand-in for the Behavior Designer asset (Opsive), runtime tasks: the Task base the game's actions and
// conditionals derive from, TaskStatus, the TaskCategory attribute, and the composites a tree is built from
// (Sequence, Selector, Parallel) plus HasReceivedEvent, which answers BehaviorTree.SendEvent.
// A task is ticked by its tree: OnStart when it begins, OnUpdate each tick, OnEnd when it finishes or is aborted.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
    public enum TaskStatus
    {
        Inactive,
        Failure,
        Success,
        Running
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class TaskCategoryAttribute : Attribute
    {
        public TaskCategoryAttribute(string category) { Category = category; }

        public string Category { get; private set; }
    }

    public abstract class Task
    {
        bool m_Running;

        public GameObject gameObject { get; internal set; }

        public Transform transform { get; internal set; }

        public BehaviorTree Owner { get; internal set; }

        public virtual void OnAwake() { }

        public virtual void OnStart() { }

        public virtual TaskStatus OnUpdate() { return TaskStatus.Success; }

        public virtual void OnEnd() { }

        // One tick: OnStart on entry, OnUpdate, and OnEnd once the task is no longer running.
        internal TaskStatus Run()
        {
            if (!m_Running)
            {
                m_Running = true;
                OnStart();
            }
            TaskStatus status = OnUpdate();
            if (status != TaskStatus.Running)
            {
                m_Running = false;
                OnEnd();
            }
            return status;
        }

        internal virtual void Abort()
        {
            if (!m_Running)
                return;
            m_Running = false;
            OnEnd();
        }

        internal virtual Task Clone()
        {
            return (Task)MemberwiseClone();
        }

        internal virtual void Visit(Action<Task> visitor)
        {
            visitor(this);
        }
    }

    public abstract class Action : Task
    {
    }

    public abstract class Conditional : Task
    {
    }

    public abstract class Composite : Task
    {
        public List<Task> Children = new List<Task>();

        protected int m_Index;

        public override void OnStart()
        {
            m_Index = 0;
        }

        public override void OnEnd()
        {
            foreach (Task child in Children)
                child.Abort();
        }

        internal override void Abort()
        {
            foreach (Task child in Children)
                child.Abort();
            base.Abort();
        }

        internal override Task Clone()
        {
            var copy = (Composite)base.Clone();
            copy.Children = Children.ConvertAll(c => c.Clone());
            return copy;
        }

        internal override void Visit(Action<Task> visitor)
        {
            visitor(this);
            foreach (Task child in Children)
                child.Visit(visitor);
        }
    }

    // Runs its children in order within one tick until one is running or fails; succeeds when all succeed.
    public class Sequence : Composite
    {
        public override TaskStatus OnUpdate()
        {
            for (; m_Index < Children.Count; m_Index++)
            {
                TaskStatus status = Children[m_Index].Run();
                if (status != TaskStatus.Success)
                    return status;
            }
            return TaskStatus.Success;
        }
    }

    // Runs its children in order within one tick until one is running or succeeds; fails when all fail.
    public class Selector : Composite
    {
        public override TaskStatus OnUpdate()
        {
            for (; m_Index < Children.Count; m_Index++)
            {
                TaskStatus status = Children[m_Index].Run();
                if (status != TaskStatus.Failure)
                    return status;
            }
            return TaskStatus.Failure;
        }
    }

    // Ticks every unfinished child each tick; fails as soon as one fails, succeeds when all have succeeded.
    public class Parallel : Composite
    {
        TaskStatus[] m_Status;

        public override void OnStart()
        {
            m_Status = new TaskStatus[Children.Count];
        }

        public override TaskStatus OnUpdate()
        {
            bool running = false;
            for (int i = 0; i < Children.Count; i++)
            {
                if (m_Status[i] == TaskStatus.Success)
                    continue;
                m_Status[i] = Children[i].Run();
                if (m_Status[i] == TaskStatus.Failure)
                    return TaskStatus.Failure;
                if (m_Status[i] == TaskStatus.Running)
                    running = true;
            }
            return running ? TaskStatus.Running : TaskStatus.Success;
        }
    }

    // Succeeds once for each time the tree was sent the named event (BehaviorTree.SendEvent).
    public class HasReceivedEvent : Conditional
    {
        public SharedString eventName = "";

        public override TaskStatus OnUpdate()
        {
            return Owner.ConsumeEvent(eventName.Value) ? TaskStatus.Success : TaskStatus.Failure;
        }
    }
}
