/*
 * Static helpers that ask GridManager for the grid covering a world position and answer yes/no
 * questions about it: whether the position lies inside that grid, whether its cell is walkable by
 * anything, and whether it is walkable for a given attribute mask. A missing grid, or a missing
 * cell where one is looked up, gives false.
 */
using Apex.Common;
using Apex.WorldGeometry;
using UnityEngine;

public class PathUtility {
    public static bool IsOnGrid(Vector3 position) {
        IGrid grid = GridManager.instance.GetGrid(position);
        if (grid != null && grid.Contains(position)) {
            return true;
        }
        return false;
    }

    public static bool IsValidLocation(Vector3 position) {
        IGrid grid = GridManager.instance.GetGrid(position);
        if (grid != null) {
            Cell cell = grid.GetCell(position);
            if (cell != null && cell.IsWalkableToAny()) {
                return true;
            }
        }
        return false;
    }

    public static bool IsWalkableBy(Vector3 position, int attributeMask) {
        IGrid grid = GridManager.instance.GetGrid(position);
        Cell canMoveCell = null;
        if (grid != null) {
            Cell cell = grid.GetCell(position);
            if (cell != null) {
                // The int mask is cast to AttributeMask, so callers pass raw bit flags.
                if (cell.isWalkable((AttributeMask)attributeMask)) {
                    return true;
                } else {
                    canMoveCell = cell;
                }
            }
        }
        if (canMoveCell != null) {
            canMoveCell.isWalkable((AttributeMask)attributeMask);
        }
        return false;
    }
}
