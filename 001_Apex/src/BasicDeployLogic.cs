/*
 * Places units in two columns, infantry and cavalry three cells in from the high x edge and
 * archers at x 3, each column filling rows in the order units are placed. The per-column counters
 * persist across calls until Reset.
 */
using UnityEngine;

public class BasicDeployLogic : IDeployLogic {
    private int frontRowCount;
    private int rearRowCount;
    private int formationYSizeMax;

    public BasicDeployLogic(int formationXSizeMax, int formationYSizeMax) {
        this.formationYSizeMax = formationYSizeMax;
        Reset();
    }

    public void Reset() {
        this.frontRowCount = 0;
        this.rearRowCount = 0;
    }

    public Vector3 GetPosition(string id, DeployAreaArmy area, net.velmevel.proto.UnitType inType) {
        if(area == null) {
            return Vector3.zero;
        }

        int maxX = area.gridSizeX;
        int maxY = area.gridSizeY;

        int currentGridX = 0;
        int currentGridY = 0;

        switch(inType) {
            case net.velmevel.proto.UnitType.INFANTRY:
            case net.velmevel.proto.UnitType.CAVALRY:
                currentGridX = maxX - 3;
                // Each placed unit moves the start row on by one formation height, beginning at
                // half a height. With formationYSizeMax 4, the second infantry unit starts at row
                // 1*4+2 = 6.
                currentGridY = (this.frontRowCount * formationYSizeMax) + (formationYSizeMax / 2);
                frontRowCount++;
                break;

            case net.velmevel.proto.UnitType.ARCHER:
                currentGridX = 3;
                currentGridY = (this.rearRowCount * formationYSizeMax) + (formationYSizeMax / 2);
                rearRowCount++;
                break;
        }

        // Walks up from the start row to the first cell that exists and is free. Other unit types
        // scan column 0 from row 0, and a full column yields Vector3.zero.
        for(int y = currentGridY; y < maxY; y++) {
            DeployGridPosition pos = new DeployGridPosition(currentGridX, y);

            DeployAreaArmy.CellInfo cell = area.GetCell(pos);
            if(cell == null || cell.IsOccupied == true) {
                continue;
            }

            return area.GridToWorld(pos);
        }

        return Vector3.zero;
    }
}
