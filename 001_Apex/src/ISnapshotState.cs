/*
 * Exposes a collection of state strings for snapshotting an object's current state.
 */
using System.Collections.Generic;

public interface ISnapshotState
{
    ICollection<string> States { get; }
}
