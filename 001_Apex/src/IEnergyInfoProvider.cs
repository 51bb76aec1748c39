/*
 * Energy source that reports current and total energy, per side, with change events.
 */
using System;
public interface IEnergyInfoProvider
{
    event Action<float, float> onEnergyChanged;
    void GetEnergy(bool isPlayer, out float current, out float total);
}
