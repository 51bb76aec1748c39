// Stand-in for the Apex Path asset (Apex Game Tools), Apex.WorldGeometry: a grid of square cells on the
// XZ plane, its cells (blocked, or open to units carrying the attributes a cell requires), and the
// GridManager that finds the grid holding a position. GridPortal only names the portal type the
// vendored interfaces mention; this stand-in has no portals between grids.
using System.Collections.Generic;
using Apex.Common;
using Apex.PathFinding;
using UnityEngine;

namespace Apex.WorldGeometry
{
    public interface IPositioned
    {
        Vector3 position { get; }
    }

    public interface IGridCell : IPositioned
    {
        int matrixPosX { get; }

        int matrixPosZ { get; }
    }

    public interface IGrid
    {
        bool Contains(Vector3 position);

        Cell GetCell(Vector3 position);

        Cell GetCell(int x, int z);

        IEnumerable<Cell> GetNeighbours(Cell cell);
    }

    public class GridPortal
    {
    }

    public class Cell : IPathNode, IGridCell
    {
        public Cell(int x, int z, Vector3 position)
        {
            matrixPosX = x;
            matrixPosZ = z;
            this.position = position;
        }

        public int matrixPosX { get; private set; }

        public int matrixPosZ { get; private set; }

        public Vector3 position { get; private set; }

        // Closed to every unit.
        public bool isBlocked { get; set; }

        // Attributes a unit must carry to enter.
        public AttributeMask requiredAttributes { get; set; }

        public bool IsWalkableToAny()
        {
            return !isBlocked;
        }

        public bool isWalkable(AttributeMask attributes)
        {
            return !isBlocked && (requiredAttributes & ~(int)attributes) == 0;
        }
    }

    // sizeX by sizeZ cells of cellSize, starting at origin (the corner of cell 0,0) and lying at origin.y.
    public class Grid : IGrid
    {
        readonly Cell[,] m_Cells;
        readonly Vector3 m_Origin;
        readonly float m_CellSize;

        public Grid(Vector3 origin, int sizeX, int sizeZ, float cellSize)
        {
            m_Origin = origin;
            m_CellSize = cellSize;
            m_Cells = new Cell[sizeX, sizeZ];
            for (int x = 0; x < sizeX; x++)
                for (int z = 0; z < sizeZ; z++)
                    m_Cells[x, z] = new Cell(x, z, origin + new Vector3((x + 0.5f) * cellSize, 0f, (z + 0.5f) * cellSize));
        }

        public int sizeX { get { return m_Cells.GetLength(0); } }

        public int sizeZ { get { return m_Cells.GetLength(1); } }

        public float cellSize { get { return m_CellSize; } }

        public bool Contains(Vector3 position)
        {
            float x = position.x - m_Origin.x, z = position.z - m_Origin.z;
            return x >= 0f && z >= 0f && x < sizeX * m_CellSize && z < sizeZ * m_CellSize;
        }

        public Cell GetCell(Vector3 position)
        {
            if (!Contains(position))
                return null;
            return m_Cells[(int)((position.x - m_Origin.x) / m_CellSize), (int)((position.z - m_Origin.z) / m_CellSize)];
        }

        public Cell GetCell(int x, int z)
        {
            return x >= 0 && z >= 0 && x < sizeX && z < sizeZ ? m_Cells[x, z] : null;
        }

        public IEnumerable<Cell> GetNeighbours(Cell cell)
        {
            for (int dx = -1; dx <= 1; dx++)
                for (int dz = -1; dz <= 1; dz++)
                {
                    Cell other = (dx != 0 || dz != 0) ? GetCell(cell.matrixPosX + dx, cell.matrixPosZ + dz) : null;
                    if (other != null)
                        yield return other;
                }
        }
    }

    public class GridManager
    {
        public static readonly GridManager instance = new GridManager();

        readonly List<IGrid> m_Grids = new List<IGrid>();

        public void RegisterGrid(IGrid grid)
        {
            if (!m_Grids.Contains(grid))
                m_Grids.Add(grid);
        }

        public void UnregisterGrid(IGrid grid)
        {
            m_Grids.Remove(grid);
        }

        public IGrid GetGrid(Vector3 position)
        {
            return m_Grids.Find(g => g.Contains(position));
        }
    }
}
