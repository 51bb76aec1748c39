/*
 * Keys of the parameter tables that ClientContext builds from SwitchIn/SwitchTo arguments and
 * hands to the context nodes. Each key's text is its own name:
 * - IsThread: ClientContext pushes a ThreadHeader before the node when it is true, and the
 *   callers that open a node as a thread of its own pass "IsThread", true (ItemsSnapshot,
 *   DebugConsoleMgr).
 * - IgnoreOnce: the campaign node skips one switch-in and drops the flag; UICityContextMenu
 *   passes "IgnoreOnce", true to the campaign before it enters a region.
 * - Refresh: as in ClientContext's own example ("WarId", 3, "Refresh", true).
 * BackToRoot and ShowSfx are passed by no caller in the code.
 */
public class CommonParam
{
    public const string IsThread = "IsThread";
    public const string IgnoreOnce = "IgnoreOnce";
    public const string Refresh = "Refresh";
    public const string BackToRoot = "BackToRoot";
    public const string ShowSfx = "ShowSfx";
}
