using Stateless;

//control the state maschine in side of barrack machine
public class BarrackMgr {
	///plugin status
	private enum PluginStatus
    {
		Idle,
		SelectRoll,
		Rolling,
		RollComplete,
		Cancel
    };
	
	///activity to transition from one plugin to another
    private enum PluginActivity
    {
		Timeout,
        Select,
		RequestRoll,
		ReceiveData,
		CloseOut
    };
	
	///control the state maschine
	private StateMachine<PluginStatus,PluginActivity> _msm;
	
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
		_msm.Fire(PluginActivity.Select);
	}
	
	public void Disable()
	{
		// Timeout is only permitted from Cancel, so an active select or roll is closed out first.
		if (_msm.CanFire(PluginActivity.CloseOut))
			_msm.Fire(PluginActivity.CloseOut);
		_msm.Fire(PluginActivity.Timeout);
	}
	
	///Configure idle, slectroll, rolling, rollcomplete and cancel status
	///Configure select, reqroll, timeout, closeout and recdata activity
	///Configure the status transittion condition
	///Only allow transfer in status and activity is existing
	private void SetupStateMachine()
	{
		_msm = new StateMachine<PluginStatus,PluginActivity>(PluginStatus.Idle);
		_msm.Configure(PluginStatus.Idle)
				.OnEntry(()=>OnEntryIdle())
				.OnExit(()=>OnExitIdle())
    			.Permit(PluginActivity.Select, PluginStatus.SelectRoll);
		
		_msm.Configure(PluginStatus.SelectRoll)
				.OnEntry(()=>OnEntrySelectRoll())
				.OnExit(()=>OnExitSelectRoll())
				.Permit(PluginActivity.CloseOut, PluginStatus.Cancel)
				.Permit(PluginActivity.RequestRoll, PluginStatus.Rolling);
		
		_msm.Configure(PluginStatus.Rolling)
				.OnEntry(()=>OnEntryRolling())
				.OnExit(()=>OnExitRolling())
				.Permit(PluginActivity.CloseOut, PluginStatus.Cancel)
				.Permit(PluginActivity.ReceiveData, PluginStatus.RollComplete);
		
		_msm.Configure(PluginStatus.RollComplete)
				.OnEntry(()=>OnEntryRollComplete())
				.OnExit(()=>OnExitRollComplete())
				.Permit(PluginActivity.Select, PluginStatus.SelectRoll);
		
		_msm.Configure(PluginStatus.Cancel)
				.OnEntry(()=>OnEntryCancel())
				.OnExit(()=>OnExitCancel())
				.Permit(PluginActivity.Timeout, PluginStatus.Idle);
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
