// Stand-in for the Unity engine: a terrain, holding its data and material settings; nothing is drawn.
namespace UnityEngine
{
    public class Terrain : Behaviour
    {
        public TerrainData terrainData;
        public Material materialTemplate;
        public int lightmapIndex = -1;
        public Vector4 lightmapScaleOffset = new Vector4(1f, 1f, 0f, 0f);
    }
}
