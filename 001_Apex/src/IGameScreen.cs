/// <summary>
/// Screen lifecycle contract with transitions, plus an optional preload hook taking a pass-through
/// object.
/// </summary>
public interface IGameScreen
{
	object PassbyObject { set; }
	void OnVisibleWithoutTransition();
	bool BeginTransitionIn();
	bool BeginTransitionOut();
}
public interface IGameScreenPreloadable 
{
	void IGSP_Preload(object passbyObj);
}
