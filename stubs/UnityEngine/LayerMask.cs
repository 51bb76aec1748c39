// Stand-in for the Unity engine: a bit mask of layers, and the table of layer names.
// Unity reads the user layer names from the project's settings, which this tree does not carry:
// here a name that is not one of the built-in layers takes the next free user layer (8-31) the
// first time it is asked for, and keeps it.

namespace UnityEngine
{
    public struct LayerMask
    {
        [SerializeField] private int m_Mask;

        private static readonly string[] s_names = new string[32];

        static LayerMask()
        {
            s_names[0] = "Default";
            s_names[1] = "TransparentFX";
            s_names[2] = "Ignore Raycast";
            s_names[4] = "Water";
            s_names[5] = "UI";
        }

        public int value { get => m_Mask; set => m_Mask = value; }

        public static implicit operator int(LayerMask mask) => mask.m_Mask;
        public static implicit operator LayerMask(int intVal) => new LayerMask { m_Mask = intVal };

        public static string LayerToName(int layer) => layer >= 0 && layer < 32 ? s_names[layer] ?? "" : "";

        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName))
                return -1;
            lock (s_names)
            {
                int index = System.Array.IndexOf(s_names, layerName);
                if (index >= 0)
                    return index;
                for (int i = 8; i < 32; i++)
                {
                    if (s_names[i] == null)
                    {
                        s_names[i] = layerName;
                        return i;
                    }
                }
            }
            return -1;
        }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string name in layerNames)
            {
                int layer = NameToLayer(name);
                if (layer != -1)
                    mask |= 1 << layer;
            }
            return mask;
        }
    }
}
