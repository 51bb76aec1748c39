/*
 * Replay screen: mode, replay info, and revenge, leave, share and replay actions.
 */
using net.velmevel.proto;

public interface ICombatReplayInfoProvider
{
    ReplayMode replayMode { get; }
    bool Revenge();
    bool Leave();
    bool Share();
    bool Replay();
    UICombatReplayInfo GetCombatReplayInfo();
}
