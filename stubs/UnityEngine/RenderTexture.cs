// Stand-in for the Unity engine: a render target, holding its size, depth and format; nothing renders into it.
namespace UnityEngine
{
    public class RenderTexture : Texture
    {
        private RenderTexture() { }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.format = format;
        }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }

        // No GPU side exists for it to be created on.
        public bool IsCreated() => false;

        public void Release() { }
    }
}
