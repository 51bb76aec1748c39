// Stand-in for the Unity engine's Standard Assets water (global namespace, as the game names it):
// its mode, texture size and layers, held as set; nothing is drawn.
using UnityEngine;

public class Water : MonoBehaviour
{
    public enum WaterMode
    {
        Simple = 0,
        Reflective = 1,
        Refractive = 2,
    }

    public WaterMode m_WaterMode = WaterMode.Refractive;
    public int m_TextureSize = 256;
    public LayerMask m_ReflectLayers = -1;
    public LayerMask m_RefractLayers = -1;
}
