// Stand-in for the Unity engine: a shader is only its name here; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

        public static int globalMaximumLOD { get; set; } = int.MaxValue;

        // Nothing is drawn, so every shader will do.
        public bool isSupported => true;

        // There are no shader files to look in: each name stands for one shader, made when first asked for.
        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            lock (s_shaders)
            {
                if (!s_shaders.TryGetValue(name, out Shader shader) || shader == null)
                    s_shaders[name] = shader = new Shader { name = name };
                return shader;
            }
        }
    }
}
