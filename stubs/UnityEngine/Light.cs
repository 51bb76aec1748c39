// Stand-in for the Unity engine: a light's settings, held as set; nothing is lit.
namespace UnityEngine
{
    public class Light : Behaviour
    {
        public LightType type = LightType.Point;
        public Color color = Color.white;
        public float intensity = 1f;
        public float spotAngle = 30f;
        public int cullingMask = -1;
    }
}
