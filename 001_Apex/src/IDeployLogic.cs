/*
 * Contract that resets deploy state and returns a world position per deployed unit.
 */
using UnityEngine;
using net.velmevel.proto;

public interface IDeployLogic
{
    void Reset();
    Vector3 GetPosition(string id, DeployAreaArmy area, UnitType inType);
}
