/// <summary>
/// Pairs a fixed state id with public entry, update and exit callbacks, which this class stores but
/// never invokes.
/// </summary>
public class SimpleState
{
	public delegate void OnEntry(string previousState);
	public delegate void OnExit(string nextState);
	public delegate void OnUpdate();

	private string stateId;

	public OnEntry onEntry;
	public OnUpdate onUpdate;
	public OnExit onExit;

	public SimpleState(string stateId)
	{
		this.stateId = stateId;
	}

	public string StateId
	{
        get {return this.stateId;}
    }
}
