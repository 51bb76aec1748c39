// Stand-in for the Unity engine: a terrain's size, splat layers and their blend maps, held as set.
namespace UnityEngine
{
    public sealed class TerrainData : Object
    {
        public Vector3 size;
        public SplatPrototype[] splatPrototypes = new SplatPrototype[0];
        public Texture2D[] alphamapTextures = new Texture2D[0];
    }
}
