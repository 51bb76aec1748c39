/*
 * Reports loading progress that rises linearly from 0 to 1 over mDuration seconds from
 * construction, with a fixed localization key as its description.
 */
using UnityEngine;

public class TestLoadingTask : ITask
{
    private float mStartTime;
    private float mDuration;

    public TestLoadingTask(float duration = 10)
    {
        mDuration = duration;
        mStartTime = Time.time;
    }

    public bool TaskHasProgress
    {
        get { return true; }
    }

    public float TaskProgress
    {
        // With a duration of 10, 4 seconds after construction gives 0.4; Clamp01 holds it at 1
        // after that.
        get { return Mathf.Clamp01((Time.time - mStartTime) / mDuration); }
    }

    public string TaskDescription
    {
        get { return "LOAD_TEST_DESC"; }
    }
}
