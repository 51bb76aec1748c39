/*
 * Declares empty private Start and Update methods and holds no state.
 */
using net.velmevel.proto;

public class TournamentMgr
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}
