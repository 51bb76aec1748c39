// Stand-in for the Unity engine: the contents of a text or binary file loaded as an asset.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;

        public TextAsset() : this(new byte[0]) { }
        public TextAsset(string text) : this(System.Text.Encoding.UTF8.GetBytes(text ?? "")) { }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

        public string text => WWW.Decode(m_Bytes);
        public byte[] bytes => m_Bytes;
        public override string ToString() => text;
    }
}
