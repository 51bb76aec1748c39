/*
 * Anything owning a combat timebase exposes its id and team.
 */
using net.velmevel.proto;

public interface ICombatTimebaseOwner
{
    int ICTO_Id { get; }
    net.velmevel.proto.Team ICTO_Team { get; }
}
