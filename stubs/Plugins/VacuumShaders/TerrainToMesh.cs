// Stand-in for the VacuumShaders "Terrain To Mesh" asset: the conversion settings and the converter. The
// stand-in has no terrain heights to sample, so Convert gives one empty mesh for the terrain.
using System;
using UnityEngine;

namespace VacuumShaders.TerrainToMesh
{
    [Serializable]
    public class TerrainConvertInfo
    {
        public int vertexCountHorizontal;

        public int vertexCountVertical;

        public bool generateUV2;

        public bool generateNormals;

        public bool generateTangents;

        public int GetVertexCountTotal()
        {
            return vertexCountHorizontal * vertexCountVertical;
        }
    }

    public static class TerrainToMeshConverter
    {
        // progress, when given, is told how far the conversion is (0..1).
        public static Mesh[] Convert(Terrain terrain, TerrainConvertInfo info, Action<float> progress)
        {
            if (terrain == null || info == null)
                return null;
            if (progress != null)
                progress(1f);
            return new[] { new Mesh { name = terrain.name } };
        }
    }
}
