/// <summary>
/// Task that reports whether it has progress, the progress value, and a description.
/// </summary>
public interface ITask
{
    bool TaskHasProgress { get; }
    float TaskProgress { get; }
    string TaskDescription { get; }
}
