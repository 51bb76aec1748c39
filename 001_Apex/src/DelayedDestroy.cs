/*
 * Removes or disables behaviours after a delay. Schedule attaches one DelayedDestroy per
 * GameObject and queues a task due at Time.time plus the delay. Tasks are kept in an ordered set
 * sorted by due time, and Update runs at most one due task per frame, earliest first. After the
 * last task runs, the component disables itself, or destroys itself if selfDestruction is set; a
 * later Schedule enables it again.
 */
using UnityEngine;
using Wintellect.PowerCollections;

public class DelayedDestroy : MonoBehaviour
{
    public bool selfDestruction = false;

    public class DelayInfo : System.IComparable
    {
        public Behaviour target;
        public float timeout;
        public bool onlyDisable;
        static int s_nextSeq = 0;
        int seq;

        public DelayInfo(Behaviour target, float timeout, bool onlyDisable)
        {
            this.target = target;
            this.timeout = timeout;
            this.onlyDisable = onlyDisable;
            this.seq = s_nextSeq++;
        }

        /// <summary>
        /// Tasks are ordered by due time, and tasks with the same timeout are ordered by the
        /// order in which they were created, so the set keeps all of them.
        /// </summary>
        public int CompareTo(object obj)
        {
            var other = obj as DelayInfo;
            if(other == null)
                return 1;
            int c = timeout.CompareTo(other.timeout);
            if(c != 0)
                return c;
            return seq.CompareTo(other.seq);
        }
    }

    OrderedSet<DelayInfo> m_tasks = new OrderedSet<DelayInfo>();

    // this方法用来在target之下加DelayedDestroy组件，DelayedDestroy中维护需要delay操作的对象集合
    //  方法以后，本脚本启用，每一帧update，取出数组里第一个delay完成的对象
    public static DelayedDestroy Schedule(Behaviour target, float delay, bool onlyDisable = false)
    {
        if(target == null)
            return null;

        var dd = target.gameObject.GetComponent<DelayedDestroy>();
        if(dd == null)
            dd = target.gameObject.AddComponent<DelayedDestroy>();

        dd.ScheduleTask(target, delay, onlyDisable);
        return dd;
    }

    void ScheduleTask(Behaviour target, float delay, bool onlyDisable)
    {
        if(!enabled)
            enabled = true;

        m_tasks.Add(new DelayInfo(target, Time.time + delay, onlyDisable));
    }

    // Update is called once per frame
    void Update()
    {
        // The count is taken before removal, so a value of 1 means this frame ran the last task.
        int count = m_tasks.Count;
        if(count > 0)
        {
            DelayInfo info = m_tasks.GetFirst();
            if(info.timeout > Time.time)
                return;

            info = m_tasks.RemoveFirst();
            ExecDelayedTask(info);
        }

        if(count <= 1)
        {
            if(selfDestruction)
                Destroy(this);
            else
                enabled = false;
        }
    }

    void ExecDelayedTask(DelayInfo info)
    {
        if(info == null)
            return;

        Behaviour t = info.target;
        // The target may have been destroyed in the meantime, and Unity's null comparison catches
        // that.
        if(t == null)
            return;

        // An AudioSource is silenced by clearing its clip and stopping it, instead of being
        // disabled.
        if(info.onlyDisable)
        {
            AudioSource audioSource = t as AudioSource;
            if(audioSource != null)
            {
                audioSource.clip = null;
                audioSource.Stop();
            }
            else
                t.enabled = false;
        }
        else
            Destroy(t);
    }
}
