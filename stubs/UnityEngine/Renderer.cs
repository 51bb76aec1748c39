// Stand-in for the Unity engine: a renderer holds its materials and settings; nothing is drawn.
// As in Unity, reading material or materials gives this renderer its own copies of the shared ones.
using UnityEngine.Rendering;

namespace UnityEngine
{
    public class Renderer : Component
    {
        [SerializeField] private Material[] m_Materials = new Material[0];

        // Whose copies the materials are: a renderer made by Instantiate shares the materials, not their ownership.
        private readonly object m_Identity = new object();
        private object m_InstancedFor;

        private bool Instanced { get => m_InstancedFor == m_Identity; set => m_InstancedFor = value ? m_Identity : null; }

        public bool enabled = true;

        public Material[] sharedMaterials
        {
            get => (Material[])m_Materials.Clone();
            set { m_Materials = value != null ? (Material[])value.Clone() : new Material[0]; Instanced = false; }
        }

        public Material sharedMaterial
        {
            get => m_Materials.Length > 0 ? m_Materials[0] : null;
            set => SetFirst(value, false);
        }

        public Material[] materials
        {
            get
            {
                if (!Instanced)
                {
                    for (int i = 0; i < m_Materials.Length; i++)
                    {
                        if (m_Materials[i] != null)
                            m_Materials[i] = new Material(m_Materials[i]) { name = m_Materials[i].name + " (Instance)" };
                    }
                    Instanced = true;
                }
                return (Material[])m_Materials.Clone();
            }
            set { m_Materials = value != null ? (Material[])value.Clone() : new Material[0]; Instanced = true; }
        }

        public Material material
        {
            get => materials.Length > 0 ? m_Materials[0] : null;
            set => SetFirst(value, true);
        }

        public ShadowCastingMode shadowCastingMode = ShadowCastingMode.On;
        public bool receiveShadows = true;
        public bool useLightProbes = true;
        public int lightmapIndex = -1;
        public Vector4 lightmapScaleOffset = new Vector4(1f, 1f, 0f, 0f);
        public int sortingOrder;
        public string sortingLayerName = "Default";

        // The world box of what it draws; with no mesh to go by, a point at its position.
        public Bounds bounds => WorldBounds();

        internal virtual Bounds WorldBounds() => new Bounds(transform.position, Vector3.zero);

        private void SetFirst(Material value, bool instanced)
        {
            if (m_Materials.Length == 0)
                m_Materials = new Material[1];
            m_Materials[0] = value;
            Instanced = instanced;
        }
    }
}
