// Stand-in for the Unity engine: an object's levels of detail, held as set.
namespace UnityEngine
{
    public class LODGroup : Component
    {
        [SerializeField] private LOD[] m_Lods = new LOD[0];

        public LOD[] GetLODs() => (LOD[])m_Lods.Clone();
        public void SetLODs(LOD[] lods) => m_Lods = (LOD[])lods.Clone();

        // Bounds only matter to the drawing, which there is none of.
        public void RecalculateBounds() { }
    }
}
