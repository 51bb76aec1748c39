/*
 * State hooks called on entering and on exiting the state.
 */
using MsgPack.Serialization;

public interface IClientState
{
	void OnEnterState();
	void OnExitState();
}
