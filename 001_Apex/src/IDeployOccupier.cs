/*
 * Contract for anything placed on the deploy grid: its origin cell, offset cells, highlight,
 * colour, indicator renderer and drop effects.
 */
using System.Collections.Generic;
using UnityEngine;

public interface IDeployOccupier
{
    bool CanDeployMove { get; }
    bool IsHighlighted { get; set; }
    /// <summary>
    /// Write-only: the owner is told whether the current spot is valid but cannot read it back
    /// here.
    /// </summary>
    bool IsPositionValid { set; }
    Color OccupierColor { get; }
    DeployGridPosition OccupyOrigin { get; set; }
    ICollection<DeployGridPosition> OccupyOffsets { get; }
    Vector3 OccupierWorldPosition { set; }
    Renderer OccupierIndicator { get; set; }
    void PlayDropFXs();
    bool CanSwap { get; }
    void UpdateAbilityText(IList<DeployAbilityIndicator> indicators);
    void InitializeAbilityText(IList<DeployAbilityIndicator> indicators);
}
