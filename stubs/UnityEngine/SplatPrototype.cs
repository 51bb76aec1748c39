// Stand-in for the Unity engine: one texture layer of a terrain.
namespace UnityEngine
{
    public sealed class SplatPrototype
    {
        public Texture2D texture;
        public Vector2 tileSize = new Vector2(15f, 15f);
        public Vector2 tileOffset;
    }
}
