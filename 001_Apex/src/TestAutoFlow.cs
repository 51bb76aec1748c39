/*
 * FlowDeque is a first-in first-out queue over a linked list. AutoFlow runs queued works one at a
 * time across frames: a subclass's DoCurrentWork handles the front item and either finishes it,
 * asks to wait, or reports back later through a callback, while Update drives retries and timed
 * waits. FlowLockCtrl counts named lock reasons and raises an event when locking starts or stops.
 * FlowUnility invokes groups of actions.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using UnityEngine;

public class FlowDeque<E>
{
    LinkedList<E> m_values = new LinkedList<E>();

    public FlowDeque() { }

    /// <summary>
    /// clear all
    /// </summary>
    public void Clear()
    {
        m_values.Clear();
    }

    /// <summary>
    /// push un work,It via last
    /// </summary>
    /// <param name="element"></param>
    public void Enqueue(E element)
    {
        LinkedListNode<E> ln = m_values.AddLast(element);
    }

    /// <summary>
    /// dequeue pop front
    /// </summary>
    /// <returns></returns>
    public E Dequeue()
    {
        // An empty queue returns default(E) instead of throwing, which a caller cannot tell apart
        // from a stored default value.
        if (m_values.Count <= 0)
            return default(E);
        E result = m_values.First.Value;
        m_values.RemoveFirst();
        return result;
    }

    /// <summary>
    /// peek
    /// </summary>
    /// <returns></returns>
    public E Peek()
    {
        if (m_values.Count <= 0)
            return default(E);
        return m_values.First.Value;
    }

    /// <summary>
    /// Returns a copy ordered from front to back; changing it does not change the queue.
    /// </summary>
    public E[] GetAll()
    {
        E[] array = new E[m_values.Count];
        m_values.CopyTo(array, 0);
        return array;
    }

    public int Count { get { return m_values.Count; } }
}

/// <summary>
/// Auto flow ctrl in multi frame.
/// </summary>
public abstract class AutoFlow<T> : MonoBehaviour
{
    //bool record
    bool m_working = false;
    /// <summary>
    /// Set by DoCurrentWork through ref. When true, the next work waits until Update has counted
    /// nextUpdateFrameTimeWait down to zero.
    /// </summary>
    bool m_NextActionOnNextUpdate = false;
    /// <summary>
    /// Set when DoCurrentWork returns false; the next Update runs the same front item again.
    /// </summary>
    bool m_needToRrtry = false;
    /// <summary>
    /// These two flags catch a backToFlow call made while DoCurrentWork is still running, deferring
    /// it so DoNextWork is not entered again before the front item is dequeued.
    /// </summary>
    bool m_inCurrentWork = false;
    bool m_backDuringWork = false;
    Action m_OnAllWorkCompleted = null;
    //when work done ,I wait some update.
    protected float nextUpdateFrameTimeWait = 0;
    //update event
    protected event Action updateEvent;
    //worklist
    FlowDeque<T> m_actions = new FlowDeque<T>();
    //any completed
    public event Action OnAnyWorkCompleted;

    /// <summary>
    /// Call only when all stop.
    /// </summary>
    public virtual void Reset(Action onAllCompleted = null)
    {
        // m_inCurrentWork, m_backDuringWork and nextUpdateFrameTimeWait are left as they were.
        m_working = false;
        m_actions.Clear();
        m_needToRrtry = false;
        m_NextActionOnNextUpdate = false;
        m_OnAllWorkCompleted = onAllCompleted;
    }

    /// <summary>
    /// work flow
    /// </summary>
    /// <param name="work"></param>
    public virtual void Flow(T work)
    {
        // Only a Flow call made while idle starts processing; later calls just queue behind it.
        m_actions.Enqueue(work);
        if (!m_working)
        {
            m_working = true;
            DoNextWork();
        }
    }

    /// <summary>
    /// do work.It may return false to wait.
    /// </summary>
    /// <param name="work"></param>
    /// <returns></returns>
    protected abstract bool DoCurrentWork(T work, Action<object> backToFlow, ref bool nextActionInNextUpdate);

    void DoNextWork(object state = null)
    {
        if (m_actions.Count < 1)
        {
            FinishAllWork();
            return;
        }
        m_inCurrentWork = true;
        m_backDuringWork = false;
        // The item is peeked, not dequeued, so a false return retries the same item. On success it
        // is dequeued. A requested wait notifies now and starts the next work from Update, and a
        // synchronous callback continues immediately. Otherwise the flow waits for the work to
        // call backToFlow later.
        bool done = DoCurrentWork(m_actions.Peek(), BackToFlow, ref m_NextActionOnNextUpdate);
        m_inCurrentWork = false;
        if (done)
        {
            //this work done.
            T work = m_actions.Dequeue();
            if (m_NextActionOnNextUpdate)
            {
                NotifyAnyWorkCompleted();
            }
            else if (m_backDuringWork)
            {
                m_backDuringWork = false;
                BackToFlow(state);
            }
        }
        else
        {
            //retry on next update
            m_needToRrtry = true;
        }
    }

    void NotifyAnyWorkCompleted()
    {
        if (OnAnyWorkCompleted != null)
            OnAnyWorkCompleted();
    }

    /// <summary>
    /// A call from outside DoCurrentWork notifies completion and starts the next work at once.
    /// </summary>
    void BackToFlow(object state)
    {
        if (m_inCurrentWork)
        {
            m_backDuringWork = true;
            return;
        }
        NotifyAnyWorkCompleted();
        DoNextWork();
    }

    /// <summary>
    /// The all-completed callback is cleared after it runs, so it fires once; Reset supplies a new
    /// one.
    /// </summary>
    void FinishAllWork()
    {
        m_working = false;
        if (m_OnAllWorkCompleted != null)
            m_OnAllWorkCompleted();
        m_OnAllWorkCompleted = null;
    }

    //Update auto work.
    void Update()
    {
        if (updateEvent != null)
            updateEvent();

        // A retry takes priority and returns early, so the wait countdown does not advance in that
        // frame.
        if (m_needToRrtry)
        {
            //continue work
            m_needToRrtry = false;
            DoNextWork();
            return;
        }
        if (m_NextActionOnNextUpdate)
        {
            //to next frame work
            nextUpdateFrameTimeWait -= Time.deltaTime;
            // For example, a wait of 0.5 at about 0.016 seconds per frame passes after roughly 32
            // frames.
            if (nextUpdateFrameTimeWait <= 0)
            {
                m_NextActionOnNextUpdate = false;
                nextUpdateFrameTimeWait = 0;
                DoNextWork();
            }
        }
    }

    /// <summary>
    /// DEBUG
    /// </summary>
    public bool FlowCutDownProbe()
    {
        // Reports works left in the queue while the flow is idle, which means nothing will process
        // them.
        if (!m_working && m_actions.Count > 0)
        {
            Debug.LogError("" + "HaveNotDoneWork" + m_actions.Count);
            return true;
        }
        return false;
    }

    public T[] GetAllWorks()
    {
        return m_actions.GetAll();
    }

    public virtual int WorkCount { get { return m_actions.Count; } }
    public virtual bool IsWorking { get { return m_working; } }
}


public class FlowLockCtrl
{
    public delegate void LockEventDelegate(bool locking);

    public event LockEventDelegate lockingChanged;
    /// <summary>
    /// Duplicate names are allowed and Remove drops one match, so each Lock needs its own Release.
    /// A Release with no locks held still raises the false event.
    /// </summary>
    StringCollection m_lockReason = new StringCollection();

    public FlowLockCtrl()
    {

    }
    public FlowLockCtrl(LockEventDelegate onLockChanged)
    {
        lockingChanged += onLockChanged;
    }

    void Reset()
    {
        m_lockReason.Clear();
    }

    public void Lock(string lockName)
    {
        // The event fires only when the count goes from zero to one, before the name is added.
        if (!IsLocking)
        {
            OnLockingChange(true);
            if (lockingChanged != null)
                lockingChanged(true);
        }
        int index = m_lockReason.Add(lockName);
    }

    public void Release(string lockName)
    {
        m_lockReason.Remove(lockName);
        if (!IsLocking)
        {
            OnLockingChange(false);
            if (lockingChanged != null)
                lockingChanged(false);
        }
    }

    /// is locking.
    public bool IsLocking { get { return m_lockReason.Count > 0; } }

    protected virtual void OnLockingChange(bool locking)
    {

    }
}

public class FlowUnility
{
    /// <summary>
    /// Null entries are skipped; the same passby value goes to each action in array order.
    /// </summary>
    public static void FlowAll(Action<object>[] all, object passby = null)
    {
        if (all == null)
            return;
        for (int index = 0; index < all.Length; ++index)
        {
            Action<object> active = all[index];
            if (active != null) active(passby);
        }
    }

    /// <summary>
    /// The params array is returned as is, so it can be passed straight to FlowAll.
    /// </summary>
    public static Action<object>[] Group(params Action<object>[] actives)
    {
        return actives;
    }
}
