// Stand-in for the Unity engine: the keys of a keyboard.
namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        LeftControl = 306,
    }
}
