/*
 * Adds a shared-variable type that lets behaviour trees hold a VisualPath. Adds an action that
 * moves a target through the path's points in order, turning toward each point's rotation.
 */
using UnityEngine;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[System.Serializable]
public class SharedVisualPath : SharedVariable
{
    [SerializeField]
    private VisualPath mValue;
    public VisualPath Value
    {
        get
        {
            return mValue;
        }
        set
        {
            mValue = value;
        }
    }
    public override object GetValue()
    {
        return mValue;
    }
    public override void SetValue(object value)
    {
        mValue = (VisualPath)value;
    }
    public override string ToString()
    {
        // A missing path is shown with a fixed text from the string table.
        return (null == mValue) ? j.StringTable.Get(7012) : mValue.ToString();
    }
}
[TaskCategory("WarTide/City Visual")]
public class VisualPathWalker : Action
{
    int currentIndex;

    public SharedGameObject target;
    public SharedVisualPath path;
    public SharedFloat speed;
    public SharedFloat maxDegreeDelta;

    public override void OnStart()
    {
        // Every run starts again from the first point.
        currentIndex = 0;
    }

    public override TaskStatus OnUpdate()
    {
        var pathPos = path.Value.points[currentIndex].position;

        var dis = Vector3.Distance(target.Value.transform.position, pathPos);
        // speed is distance per update, not per second; the step is capped at the remaining
        // distance, so the target does not overshoot a point.
        var dir = Vector3.Normalize(pathPos - target.Value.transform.position) * Mathf.Min(speed.Value, dis);
        target.Value.transform.Translate(dir, Space.World);

        target.Value.transform.rotation = Quaternion.RotateTowards(target.Value.transform.rotation, path.Value.points[currentIndex].rotation, maxDegreeDelta.Value);

        //  如果距离小于速度值：视为到达。进行下一个点的遍历。
        if (dis < speed.Value)
        {
            currentIndex++;
            if (currentIndex >= path.Value.points.Length)
            {
                return TaskStatus.Success;
            }
        }

        return TaskStatus.Running;
    }
}
