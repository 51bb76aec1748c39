/*
 * Minimal combat provider with a single Skip action.
 */
using net.velmevel.proto;

public interface ICombatEmptyInfoProvider
{
    void Skip();
}
