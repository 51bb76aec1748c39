/// <summary>
/// Tutorial prop that reports a name and executes its action.
/// </summary>
public interface ITutorialProp
{
    string ITP_Name();
    void ITP_Execute();
}
