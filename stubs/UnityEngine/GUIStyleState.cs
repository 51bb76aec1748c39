// Stand-in for the Unity engine: how a GUI style looks in one state.
namespace UnityEngine
{
    public sealed class GUIStyleState
    {
        public Color textColor = Color.black;
    }
}
