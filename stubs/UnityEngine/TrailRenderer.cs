// Stand-in for the Unity engine: a trail renderer, holding how long its trail lasts; nothing is drawn.
namespace UnityEngine
{
    public class TrailRenderer : Renderer
    {
        public float time = 5f;
    }
}
