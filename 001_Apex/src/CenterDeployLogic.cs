/*
 * Finds the free cell nearest the vertical centre by scanning whole columns from one edge of the
 * deploy area. Melee units start at column 0 and archers at the last column, with x mirrored for
 * defenders. Every check uses a single-cell footprint, which AutoDeployLogic also uses.
 */
using UnityEngine;
using System.Collections.Generic;

public class CenterDeployLogic : IDeployLogic {
    private bool m_isAttacker;

    /// <summary>
    /// Footprint with the single offset (0,0), so CanOccupy tests only the target cell.
    /// </summary>
    private static List<DeployGridPosition> s_deployGrid;

    static CenterDeployLogic() {
        s_deployGrid = new List<DeployGridPosition>();

        s_deployGrid.Add(new DeployGridPosition(0, 0));
    }

    public static List<DeployGridPosition> DeployGrid {
        get { return s_deployGrid; }
    }

    public CenterDeployLogic(bool isAttacker = true) {
        this.m_isAttacker = isAttacker;
        Reset();
    }

    public void Reset() {
    }

    public Vector3 GetPosition(string id, DeployAreaArmy area, net.velmevel.proto.UnitType inType) {
        if(area == null) {
            return Vector3.zero;
        }

        int gridX = area.gridSizeX;
        int gridY = area.gridSizeY;

        int centerY = (gridY / 2);

        int startGridX = 0;

        // Defenders start at the last column and then step towards x 0.
        int dirX = 1;

        switch(inType) {
            case net.velmevel.proto.UnitType.INFANTRY:
            case net.velmevel.proto.UnitType.CAVALRY:
                startGridX = 0;
                dirX = 1;
                break;

            case net.velmevel.proto.UnitType.ARCHER:
                startGridX = gridX - 1;
                dirX = -1;
                break;
        }

        // Scans all gridX columns.
        for(int x = 0; x < gridX; x++) {
            int gridPosX = startGridX + (x * dirX);

            // Rows are tried outward from the centre, below before above. With gridSizeY 10,
            // centerY is 5 and the order is 5, 5, 4, 6, 3, 7 and so on.
            for(int oy = 0; oy <= centerY; oy++) {
                Vector3 outPosition;

                if(GetValidWorldPos(area, gridPosX, centerY - oy, out outPosition)) {
                    return outPosition;
                }

                if(GetValidWorldPos(area, gridPosX, centerY + oy, out outPosition)) {
                    return outPosition;
                }
            }
        }

        return Vector3.zero;
    }

    private bool GetValidWorldPos(DeployAreaArmy area, int xx, int yy, out Vector3 outPosition) {
        if(this.m_isAttacker == false) {
            // Mirrors the column for defenders: in a 10-column area, attacker column 0 becomes
            // column 9.
            xx = area.gridSizeX - 1 - xx;
        }

        DeployGridPosition gridPos = new DeployGridPosition(xx, yy);

        if(area.CanOccupy(null, gridPos, s_deployGrid)) {
            outPosition = area.GridToWorld(gridPos);
            return true;
        }

        outPosition = Vector3.zero;
        return false;
    }
}
