// Stand-in for the Unity engine's Standard Assets: the screen overlay image effect, holding its settings; nothing is drawn.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class ScreenOverlay : MonoBehaviour
    {
        public float intensity = 1f;
    }
}
