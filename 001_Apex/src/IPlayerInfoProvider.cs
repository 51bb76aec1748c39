/*
 * Exposes the player's info and an event raised when it changes.
 */
using System;

public interface IPlayerInfoProvider
{
    event Action onPlayerInfoChanged;
    UIPlayerInfo PlayerInfo { get; }
}
