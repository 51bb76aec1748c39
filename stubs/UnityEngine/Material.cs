// Stand-in for the Unity engine: a material holds its shader and the property values set on it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        // Replaced, never changed in place, on each set: a copy made by Instantiate may share it.
        private Dictionary<string, object> m_Properties = new Dictionary<string, object>();

        private Material() { }

        public Material(Shader shader) { this.shader = shader; }

        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            m_Properties = source.m_Properties;
        }

        public Shader shader { get; set; }

        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }

        // Without shaders to ask, a material has the properties that were set on it.
        public bool HasProperty(string name) => m_Properties.ContainsKey(name);

        public void SetColor(string name, Color value) => Set(name, value);
        public Color GetColor(string name) => Get<Color>(name);
        public void SetFloat(string name, float value) => Set(name, value);
        public float GetFloat(string name) => Get<float>(name);
        public void SetTexture(string name, Texture value) => Set(name, value);
        public Texture GetTexture(string name) => Get<Texture>(name);
        public void SetTextureScale(string name, Vector2 value) => Set(name + "/scale", value);
        public void SetTextureOffset(string name, Vector2 value) => Set(name + "/offset", value);

        private void Set(string name, object value) => m_Properties = new Dictionary<string, object>(m_Properties) { [name] = value };

        private T Get<T>(string name) => m_Properties.TryGetValue(name, out object value) && value is T t ? t : default;
    }
}
