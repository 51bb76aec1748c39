/*
 * AI move action with Start, a per-tick Update returning a task status, and End.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using net.velmevel.proto;
using UnityEngine;

public interface IAiActionMoveLos
{
    bool Start();

    TaskStatus Update();

    void End();
}
