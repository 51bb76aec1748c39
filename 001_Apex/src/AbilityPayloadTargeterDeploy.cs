/*
 * Targets friendly armies in the grid cells next to the owner's deploy position, choosing which
 * sides from the payload's DeployTargetLocations. Forward means the same row with column minus
 * one, Back is column plus one, Right is row plus one and Left is row minus one. For example, an
 * owner at row 2, column 3 with Forward and Left selects the armies at (2,2) and (1,3). The first
 * match becomes the target location.
 */
using System.Collections.Generic;
using UnityEngine;
using net.velmevel.proto;

public class AbilityPayloadTargeterDeploy : AbilityPayloadTargeter
{

    private Transform m_currentTargetLocation;

    public AbilityPayloadTargeterDeploy(PayloadInfo info, Transform worldTarget)
        : base(info, worldTarget)
    {
        // Starts at the base location (the owner, for a Friend payload) until a lookup finds a
        // neighbour.
        this.m_currentTargetLocation = this.GetInitialTargetLocation();
    }

    public override void InternalGetTargets()
    {
        // Only Friend payloads are accepted. On either error return the target list stays empty
        // and m_done is left as it was.
        if (m_info.PayloadData.TargetType != AbilityTargetType.ATT_Friend)
        {
            Debug.LogError(string.Format("Error in payload {0}.  Target Type must be {1} for Deploy Targeter.", m_info.PayloadData.Name, AbilityTargetType.ATT_Friend));
            return;
        }

        if (m_info.PayloadData.DeployTargetLocations.Count == 0)
        {
            Debug.LogError(string.Format("Error in payload {0}.  No target locations specified for Deploy Targeter.", m_info.PayloadData.Name));
            return;
        }

        // The owner can never match, because every side check requires a cell other than its own.
        IList<Army> armies = GetPotentialTargets();
        foreach (Army army in armies)
        {
            if (this.ShouldTarget(army))
            {
                this.m_currentTargets.Add(army);
            }
        }

        if (m_currentTargets.Count > 0)
        {
            // The first match in list order sets the location; with no matches, the initial
            // location is kept.
            this.m_currentTargetLocation = m_currentTargets[0].ICO_Commander_Transform;
        }
        this.m_done = true;
        return;
    }

    private bool IsFront(ICombatObject other)
    {
        return (other.ICO_DeployRow == m_info.Owner.ICO_DeployRow) && (other.ICO_DeployCol == m_info.Owner.ICO_DeployCol - 1);
    }

    private bool IsRight(ICombatObject other)
    {
        return (other.ICO_DeployCol == m_info.Owner.ICO_DeployCol) && (other.ICO_DeployRow == m_info.Owner.ICO_DeployRow + 1);
    }

    private bool IsBack(ICombatObject other)
    {
        return (other.ICO_DeployRow == m_info.Owner.ICO_DeployRow) && (other.ICO_DeployCol == m_info.Owner.ICO_DeployCol + 1);
    }

    private bool IsLeft(ICombatObject other)
    {
        return (other.ICO_DeployCol == m_info.Owner.ICO_DeployCol) && (other.ICO_DeployRow == m_info.Owner.ICO_DeployRow - 1);
    }

    /// <summary>
    /// True if the army sits in any one of the requested adjacent cells; the sides are checked
    /// independently, so several can match.
    /// </summary>
    private bool ShouldTarget(ICombatObject other)
    {
        if ((this.m_info.PayloadData.DeployTargetLocations.Contains(AbilityDeployTargetLoc.ADTL_Forward) && this.IsFront(other))
                || (this.m_info.PayloadData.DeployTargetLocations.Contains(AbilityDeployTargetLoc.ADTL_Right) && this.IsRight(other))
                || (this.m_info.PayloadData.DeployTargetLocations.Contains(AbilityDeployTargetLoc.ADTL_Back) && this.IsBack(other))
                || (this.m_info.PayloadData.DeployTargetLocations.Contains(AbilityDeployTargetLoc.ADTL_Left) && this.IsLeft(other)))
        {
            return true;
        }

        return false;
    }

    public override Transform GetCurrentTargetLocation()
    {
        return this.m_currentTargetLocation;
    }
}
