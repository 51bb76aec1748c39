// Stand-in for the time-control asset whose example scripts and data classes (LORBEVEL_*) sit in the game's
// tree: a global controller (pause/resume of the global time, and the global time since the level loaded),
// group controllers (each a GroupID whose speed is paused, slowed down or sped up by a percentage, with an
// event for each change) and the timed object (its delta time scaled by its group's and the global speed).
using System.Collections.Generic;
using UnityEngine;

public class LORBEVEL_TimeGlobalController : MonoBehaviour
{
    public static float GlobalSpeed { get; private set; } = 1f;

    public static float GlobalTimeSinceLevelLoad { get; private set; }

    void Awake()
    {
        GlobalTimeSinceLevelLoad = 0f;
    }

    void Update()
    {
        GlobalTimeSinceLevelLoad += Time.deltaTime * GlobalSpeed;
    }

    public void PauseGlobalTime()
    {
        GlobalSpeed = 0f;
    }

    public void ResumeGlobalTime()
    {
        GlobalSpeed = 1f;
    }
}

public class LORBEVEL_TimeGroupController : MonoBehaviour
{
    public delegate void GroupEvent(LORBEVEL_InternalTimedClass timedClass);

    static readonly List<LORBEVEL_TimeGroupController> s_Groups = new List<LORBEVEL_TimeGroupController>();

    public int GroupID;

    public event GroupEvent OnGroupPause;

    public event GroupEvent OnGroupSlowDown;

    public event GroupEvent OnGroupSpeedUp;

    public event GroupEvent OnGroupResume;

    public float GroupSpeed { get; private set; } = 1f;

    void Awake()
    {
        s_Groups.Add(this);
    }

    void OnDestroy()
    {
        s_Groups.Remove(this);
    }

    // The speed of the group with that ID, 1 when there is none.
    internal static float SpeedOf(int groupID)
    {
        LORBEVEL_TimeGroupController group = s_Groups.Find(g => g.GroupID == groupID);
        return group == null ? 1f : group.GroupSpeed;
    }

    public void PauseGroupTime()
    {
        Change(0f, OnGroupPause);
    }

    public void ResumeGroupTime()
    {
        Change(1f, OnGroupResume);
    }

    // Runs the group at percent of normal speed, e.g. 25 for a quarter.
    public void SlowDownGroupTime(float percent)
    {
        Change(percent / 100f, OnGroupSlowDown);
    }

    // Runs the group at percent of normal speed, e.g. 175 for one and three quarters.
    public void SpeedUpGroupTime(float percent)
    {
        Change(percent / 100f, OnGroupSpeedUp);
    }

    void Change(float speed, GroupEvent raised)
    {
        GroupSpeed = speed;
        if (raised != null)
            raised(new LORBEVEL_InternalTimedClass(GroupID, speed));
    }
}

public class LORBEVEL_TimedGameObject : MonoBehaviour
{
    public int GroupID;

    public float TimedDeltaTime()
    {
        return Time.deltaTime * LORBEVEL_TimeGroupController.SpeedOf(GroupID) * LORBEVEL_TimeGlobalController.GlobalSpeed;
    }
}
