using Stateless;

//control the state maschine in side of barrack machine
public class BarrackMgr {
	///plugin status
	private enum PluginType
    {
		Idle,
		SelectRoll,
		Rolling,
		RollComplete,
		Cancel
    };
	
	///activity to transition from one plugin to another
    private enum ActivitySite
    {
		Timeout,
        Select,
		RequestRoll,
		ReceiveData,
		CloseOut
    };
	
	///control the state maschine
	private StateMachine<PluginType,ActivitySite> _msm;
	
	/// <summary>
	/// Must be called before Enable or Disable, because both fire on _msm.
	/// </summary>
	public void Initialize()
	{
		SetupStateMachine();
	}
	
	public void Enable()
	{
		// Stateless throws if Select is not permitted in the current state. That is only allowed
		// from Idle and RollComplete.
		_msm.Fire(ActivitySite.Select);
	}
	
	public void Disable()
	{
		// Timeout is only permitted from Cancel, so an active select or roll is closed out first.
		if (_msm.CanFire(ActivitySite.CloseOut))
			_msm.Fire(ActivitySite.CloseOut);
		_msm.Fire(ActivitySite.Timeout);
	}
	
	///Configure idle, slectroll, rolling, rollcomplete and cancel status
	///Configure select, reqroll, timeout, closeout and recdata activity
	///Configure the status transittion condition
	///Only allow transfer in status and activity is existing
	private void SetupStateMachine()
	{
		_msm = new StateMachine<PluginType,ActivitySite>(PluginType.Idle);
		_msm.Configure(PluginType.Idle)
				.OnEntry(()=>OnEntryIdle())
				.OnExit(()=>OnExitIdle())
    			.Permit(ActivitySite.Select, PluginType.SelectRoll);
		
		_msm.Configure(PluginType.SelectRoll)
				.OnEntry(()=>OnEntrySelectRoll())
				.OnExit(()=>OnExitSelectRoll())
				.Permit(ActivitySite.CloseOut, PluginType.Cancel)
				.Permit(ActivitySite.RequestRoll, PluginType.Rolling);
		
		_msm.Configure(PluginType.Rolling)
				.OnEntry(()=>OnEntryRolling())
				.OnExit(()=>OnExitRolling())
				.Permit(ActivitySite.CloseOut, PluginType.Cancel)
				.Permit(ActivitySite.ReceiveData, PluginType.RollComplete);
		
		_msm.Configure(PluginType.RollComplete)
				.OnEntry(()=>OnEntryRollComplete())
				.OnExit(()=>OnExitRollComplete())
				.Permit(ActivitySite.Select, PluginType.SelectRoll);
		
		_msm.Configure(PluginType.Cancel)
				.OnEntry(()=>OnEntryCancel())
				.OnExit(()=>OnExitCancel())
				.Permit(ActivitySite.Timeout, PluginType.Idle);
	}
	
	///Idle state function
	public void OnEntryIdle()
	{
	}
	
	///Idle state function
	public void OnExitIdle()
	{
	}
	
	///SelectRoll state function
	public void OnEntrySelectRoll()
	{
	}
	
	///SelectRoll state function
	public void OnExitSelectRoll()
	{
	}
	
	///Rolling state function
	public void OnEntryRolling()
	{
	}
	
	///Rolling state function
	public void OnExitRolling()
	{
	}
	
	///RollComplete state function
	public void OnEntryRollComplete()
	{
	}
	
	///RollComplete state function
	public void OnExitRollComplete()
	{
	}
	
	///Cancel state function
	public void OnEntryCancel()
	{
	}
	
	///Cancel state function
	public void OnExitCancel()
	{
	}
}
